namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	/// <summary>
	/// 無効受信データ理由。
	/// </summary>
	/// <remarks>
	/// <list type="table">
	/// <listheader><term>履歴</term><description>変更内容</description></listheader>
	/// <item><term>V6.0.0.0</term><description>新規追加。</description></item>
	/// </list>
	/// </remarks>
	public enum InvalidReceivedDataReason
	{
		/// <summary>不正な形式。</summary>
		BadFormat = 0,

		/// <summary>不正なカテゴリ。</summary>
		BadCategory,

		/// <summary>不正なメッセージID。</summary>
		BadMessageId,

		/// <summary>該当する機器が存在しない。</summary>
		NoMatchEquipment,

		/// <summary>アラームが無い。</summary>
		NopAlarm,
	}
}
