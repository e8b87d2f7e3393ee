using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  手動アラームの送信を表します（機器の "ManualAlarm" コマンド、016 LiveMonitorIP が呼ぶ）。
	/// </summary>
	public interface IManualAlarm : ICommand
	{
		/// <summary>指定チャンネルの手動アラームを送ります。</summary>
		void Send(int channel);
	}
}
