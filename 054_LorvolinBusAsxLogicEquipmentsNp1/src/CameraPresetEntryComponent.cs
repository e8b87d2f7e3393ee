using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///  プリセットの登録を行います。
	/// </summary>
	public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
	{
		#region フィールド
		private Np1000Component _equipment;									// 火災防災 機器情報
		#endregion

		#region コンストラクタ
		public CameraPresetEntryComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.Np1000CameraPresetEntryComponent()");
			// The cast throws if the equipment is not an Np1000Component; the field is kept but no
			// method here uses it.
			_equipment = (Np1000Component) equipment;
		}
		#endregion

	}
}
