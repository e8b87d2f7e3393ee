using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画装置のアラーム・エラー表示の解除を表します（機器の "Reset" コマンド）。
	/// </summary>
	public interface IReset : ICommand
	{
		void Reset();
	}
}
