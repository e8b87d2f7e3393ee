namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	using System;

	/// <summary>
	/// アラームプロセッサ。
	/// </summary>
	/// <remarks>
	/// <list type="table">
	/// <listheader><term>履歴</term><description>変更内容</description></listheader>
	/// <item><term>V6.0.0.0</term><description>新規追加。</description></item>
	/// </list>
	/// </remarks>
	public interface IAlarmProcessor
	{
		/// <summary>
		/// アラームを処理する。
		/// </summary>
		/// <param name="receivedDataInfo">受信データ情報。</param>
		/// <param name="map">Mappingを行うかどうか。</param>
		[CLSCompliant(false)]
		void Process(ReceivedDataInfo receivedDataInfo, bool map);

		/// <summary>
		/// アラームを処理できるかどうかを取得する。
		/// </summary>
		/// <param name="receivedDataInfo">受信データ情報。</param>
		/// <returns>アラームを処理できるかどうか。</returns>
		[CLSCompliant(false)]
		bool CanProcess(ReceivedDataInfo receivedDataInfo);
	}
}
