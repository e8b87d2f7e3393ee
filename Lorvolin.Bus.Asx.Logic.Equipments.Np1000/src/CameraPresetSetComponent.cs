/*
 * Moves the camera to a stored preset by posting one CGI request whose only parameter is the
 * preset number, with connection, proxy and authentication settings taken from the equipment
 * object given to the constructor. The call runs synchronously on the caller's thread and returns
 * nothing, so callers get no result from the device.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///  プリセットの設定を行います。
	/// </summary>
	public class CameraPresetSetComponent : ICameraPresetSet, ICommand
	{
		#region フィールド
		private Np1000Component _equipment;									// 火災防災 機器情報
		#endregion

		#region コンストラクタ
		/// <summary>
		///  CameraPresetSetComponent クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="equipment">Np1000機器情報</param>
		public CameraPresetSetComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.CameraPresetSetComponent()");
			// A different IEquipment type throws InvalidCastException here, while null passes and
			// fails later when PresetSet reads the host name.
			_equipment = (Np1000Component) equipment;
		}
		#endregion

		#region メソッド
		/// <summary>
		///  プリセットに対応したカメラ（レンズ）へのカメラ（レンズ）制御のダイレクト呼び出し
		///  処理を行います。
		/// </summary>
		/// <param name="chNo">プリセット選択するチャンネル番号</param>
		/// <param name="presetNo">プリセットNo</param>
		/// <param name="fourPtzNo">4ch中、どの映像か</param>
		public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.PresetSet()");
			string[] paramList = new string[1];
			// カメラ制御用パラメータ設定
			paramList[0] = presetNo.ToString();
			// The error code from the post ends up in this local and is not read afterwards, so
			// PresetSet returns normally whatever the device answers; chNo and fourPtzNo are never
			// sent.
			int error = 0;
			// CGIを送信する（アナログカメラ側はコンポーネントが非同期のため、ここは同期で送る）
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName, _equipment.HttpPort,
				_equipment.UserName, _equipment.Password,
				_equipment.ProxySetting, _equipment.ProxyName,
				_equipment.ProxyPort, _equipment.HealthCheckResult,
				"Preset_Set_Cgi_Np1000", paramList,
				_equipment.SslFlag, _equipment.Authentication, out error);
		}
		#endregion
	}
}
