using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  カメラのSDメモリーに残った映像の録画装置へのバックアップを表します（機器の "SdBackup" コマンド）。
	/// </summary>
	public interface ISdBackup : ICommand
	{
		void QueryHasSdData();

		void BeginSdBackup();
	}
}
