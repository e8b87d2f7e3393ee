/*
 * Declares reading and writing a camera's SD memory status for a given stream number.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  カメラのSDメモリー状態の取得・設定を表します（機器の "SDStatus" コマンド）。
	/// </summary>
	public interface ISDStatus : ICommand
	{
		int GetSDStatus(int streamNo);

		void SetSDStatus(int streamNo, int SDStatus);
	}
}
