namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	/// <summary>
	/// 受信メッセージ種別。
	/// </summary>
	/// <remarks>
	/// <list type="table">
	/// <listheader><term>履歴</term><description>変更内容</description></listheader>
	/// <item><term>V6.0.0.0</term><description>新規追加。</description></item>
	/// <item><term>V7.2.0.0</term><description>VI対応。</description></item>
	/// </list>
	/// </remarks>
	public enum MessageType
	{
		/// <summary>エラー。</summary>
		Error = 0,

		/// <summary>ベース情報のみが受信された。</summary>
		Base,

		/// <summary>ベース情報、センダー情報が受信された。</summary>
		BaseAndSenderInfo,

		/// <summary>ベース情報、センダー情報、カメラ情報が受信された。</summary>
		All,

		/// <summary>VI付き受信</summary>
		VI
	}
}
