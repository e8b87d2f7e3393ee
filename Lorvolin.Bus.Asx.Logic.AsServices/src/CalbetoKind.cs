namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	/// <summary>
	/// Panap機器種別。
	/// </summary>
	/// <remarks>
	/// <list type="table">
	/// <listheader><term>履歴</term><description>変更内容</description></listheader>
	/// <item><term>V6.0.0.0</term><description>新規追加。</description></item>
	/// </list>
	/// </remarks>
	public enum CalbetoKind
	{
		/// <summary>エラー。</summary>
		Error = 0,

		/// <summary>通常アラーム。</summary>
		Alarm,

		/// <summary>緊急アラーム。</summary>
		Emergency,

		/// <summary>Delete。</summary>
		Delete,

		/// <summary>不正なPanapKind。</summary>
		BadCategory,

		/// <summary>不正なMessageId。</summary>
		BadMessageId,

		/// <summary>出力装置異常 (CalbetoAlarmData names the error kind so)。</summary>
		Invalid = Error,
	}
}
