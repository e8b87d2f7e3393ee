/*
 * Registers the camera's current direction under a preset number by posting one CGI request
 * through ControlCgiSender, using host, credentials, proxy and SSL settings read from the
 * equipment object handed to the constructor. Whatever PostEquipmentCgiRet returns is passed back
 * to the caller as it is.
 */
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
			// The cast throws InvalidCastException for any other IEquipment type, but a null
			// equipment passes it and fails only when PresetEntry reads its host name.
			_equipment = (Np1000Component) equipment;
		}
		#endregion

		#region メソッド
		/// <summary>
		///  現在のカメラ（レンズ）の向きをプリセット番号に登録します（プリセット呼出と同じパラメータ）。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="presetNo">プリセットNo</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		/// <param name="presetName">プリセット名（送りません）</param>
		/// <returns>登録結果 (PresetEntryInfoCommon)。応答がなければ null</returns>
		public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.PresetEntry()");
			// Only the preset number is sent, so for preset 3 the list is just "3"; chNo,
			// fourPtzNo and presetName are not used.
			string[] paramList = new string[1];
			paramList[0] = presetNo.ToString();
			return ControlCgiSender.PostEquipmentCgiRet(
				_equipment.HostName, _equipment.HttpPort,
				_equipment.UserName, _equipment.Password,
				_equipment.ProxySetting, _equipment.ProxyName,
				_equipment.ProxyPort, _equipment.HealthCheckResult,
				"Preset_Entry_Cgi_Np1000", paramList,
				_equipment.SslFlag, _equipment.Authentication);
		}
		#endregion
	}
}
