using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画装置の手動録画の開始・停止を表します（機器の "Record" コマンド）。
	/// </summary>
	public interface IRecord : ICommand
	{
		void RecordStart();

		void RecordStop();
	}
}
