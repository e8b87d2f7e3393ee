using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// カタログ情報取得に関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface ICatalogInfo : ICommand
	{
		#region メソッド
		/// <summary>
		/// HDRカメラのカタログ情報を取得します。
		/// </summary>
		/// <param name="connection">接続クラス</param>
		/// <param name="dispCatalogName">カタログ名</param>
		/// <param name="baseCatalogName">基本カタログ名</param>
		/// <param name="catalogName">（内部処理用）カタログ名</param>
		/// <param name="isSec">暗号化して問い合わせるか</param>
		/// <param name="mac">機器のMACアドレス（暗号化の鍵に使う）</param>
        HdrInfoData GetHdrInfo(HttpConnection connection, String dispCatalogName, String baseCatalogName, String catalogName, GetSecureInfoData getSecureInfoData, String camName, bool isSec, String mac);

        /// <summary>
        /// Gets summer information over the given connection.
        /// </summary>
        SummerInfoData GetSummerInfo(HttpConnection connection);
		
		/// <summary>
		/// 管理サーバのカタログ情報を取得します。
		/// </summary>
		/// <param name="connection">接続クラス</param>
		TerminalInfoData GetTerminalInfo(HttpConnection connection);

		/// <summary>
		/// サーバノード情報を取得します。
		/// </summary>
		/// <param name="connection">接続クラス</param>
		ServerNodeInfoData GetNodeInfo(HttpConnection connection);

        /// <summary>
        /// ネットワークマイク情報を取得します。
        /// </summary>
        /// <param name="connection">接続クラス</param>
        NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, String mac);

        /// <summary>
        /// フェイルオーバー情報を取得します。
        /// </summary>
        /// <param name="connection">接続クラス</param>
        FailOverInfoData GetFailOverInfo(HttpConnection connection);
		#endregion
	}
}
