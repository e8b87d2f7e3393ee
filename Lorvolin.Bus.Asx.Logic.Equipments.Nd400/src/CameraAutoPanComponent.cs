/*
 * Starts and stops automatic camera movements for a channel of an Nd400 device. The constructor
 * loads the device's camera list into _cameraModels, which every later channel lookup reads. Each
 * operation first asks CheckDirectCamera whether the channel belongs to a direct camera; if so, it
 * hands the call to that camera's own command and stops. Otherwise most operations also return
 * when CheckFourStreamMode reports four-stream mode, and then post a named CGI to the device with
 * the channel number, plus an AREA value where one applies. ManualLockOn and PatrolExtend act only
 * for direct cameras.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>オートパン・フォーカス機能コンポーネント</summary>
	public class CameraAutoPanComponent : ICameraAutoPan, ICommand
	{
		#region 変数 ============================
		/// <summary>このコンポーネントが所属する機器オブジェクト</summary>
		private Nd400Component _equipment;

		/// <summary>コマンド名</summary>
		private const string COMMAND_NAME = "CameraAutoPan";

		/// <summary>エラーコード</summary>
		private int _error;

		/// <summary>カメラ情報</summary>
		private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
		#endregion

		/// <summary>オートパン・フォーカス機能コンポーネントを初期化する</summary>
		public CameraAutoPanComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");
			// Throws InvalidCastException for equipment that is not an Nd400Component, so the
			// camera list is never loaded for it.
			_equipment = (Nd400Component)equipment;

			//カメラリスト取得する
			ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
		}

		/// <summary>
		/// オートパン機能を動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		/// <param name="fourPtzNo">４画面No．</param>
		public virtual void AutoPan(int chNo, int fourPtzNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");

			//Direct Cameraの確認
			ICommand comp;
			if (CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).AutoPan(chNo, fourPtzNo);
				}
				return;
			}
			// A channel in four-stream mode gets no auto pan CGI. The first camera model with this
			// channel decides the mode.
			if (this.CheckFourStreamMode(chNo) == true)
			{
				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];
			// With chNo 3 and fourPtzNo 2 the parameter becomes "3&AREA=2". With fourPtzNo 0 or 5
			// it stays "3", because values outside 1 to 4 are dropped without error.
			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
			//4PointPTZ有効かつ、パラメータが指定範囲の場合
			if (1 <= fourPtzNo && fourPtzNo <= 4)
			{
				//4画面NoをCGIパラメータに付与する
				parameter[0] += "&AREA=" + fourPtzNo.ToString();
			}

			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// オートトラック機能を動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		public virtual void AutoTrack(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");

			//Direct Cameraの確認
			ICommand comp;
			if (CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).AutoTrack(chNo);
				}
				return;
			}
			if (CheckFourStreamMode(chNo))
			{
				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];

			// The device's result code goes into _error, as it does for every posting method here.
			// Each call overwrites it, and nothing in this class reads it.
			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);

			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoTrack_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// 画面マニュアルロックオンを動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		/// <param name="center_x">origin x</param>
		/// <param name="center_y">origin y</param>
		/// <param name="resolution">resolution</param>
		public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.ManualLockOn()");

			//Direct Cameraの確認
			ICommand comp;
			// Only direct cameras are handled. For any other channel, or when the direct camera
			// returned no command, nothing is sent.
			if (this.CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).ManualLockOn(chNo, center_x, center_y, resolution);
					return;
				}
			}
			return;
		}

		/// <summary>
		/// Preset Sequenceを動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		/// <param name="fourPtzNo">４画面No．</param>
		public virtual void PresetSequence(int chNo, int fourPtzNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");

			//Direct Cameraの確認
			ICommand comp;
			if (this.CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).PresetSequence(chNo, fourPtzNo);
				}
				return;
			}
			if (this.CheckFourStreamMode(chNo) == true)
			{
				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];
			// This follows the same AREA rule as AutoPan. Only the CGI name, "PresetSeq_Cgi",
			// differs.
			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
			//4PointPTZ有効かつ、パラメータが指定範囲の場合
			if (1 <= fourPtzNo && fourPtzNo <= 4)
			{
				//4画面NoをCGIパラメータに付与する
				parameter[0] += "&AREA=" + fourPtzNo.ToString();
			}
			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "PresetSeq_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// Auto Sortを動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		public virtual void AutoSort(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");

			//Direct Cameraの確認
			ICommand comp;
			if (this.CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).AutoSort(chNo);
				}
				return;
			}
			if (this.CheckFourStreamMode(chNo) == true)
			{
				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];

			// Only the channel number is sent, because AutoSort, like AutoTrack and Patrol, takes
			// no area number.
			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);

			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoSort_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// パトロールを動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		public virtual void Patrol(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");

			//Direct Cameraの確認
			ICommand comp;
			if (CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).Patrol(chNo);
				}
				return;
			}
			if (this.CheckFourStreamMode(chNo) == true)
			{
				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];

			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);

			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Patrol_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// 拡張パトロールを動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		/// <param name="patrolNo">パトロール番号．</param>
		public virtual void PatrolExtend(int chNo, int patrolNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");

			//Direct Cameraの確認
			ICommand comp;
			// patrolNo reaches only a direct camera's command, and other channels get no request.
			if (CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).PatrolExtend(chNo, patrolNo);
				}
				return;
			}
		}

		/// <summary>
		/// オートパン機能停止を動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		/// <param name="fourPtzNo">４画面No．</param>
		public virtual void End(int chNo, int fourPtzNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");

			//Direct Cameraの確認
			ICommand comp;
			// Unlike the start operations, stopping skips the four-stream check, so the stop CGI
			// is posted for four-stream channels too.
			if (this.CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoPan)comp).End(chNo, fourPtzNo);
				}

				return;
			}

			//CGIパラメータの作成
			string[] parameter = new string[1];

			// A fourPtzNo from 1 to 4 adds "&AREA=n". For example, chNo 1 with fourPtzNo 4 sends
			// "1&AREA=4".
			parameter[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
			//4PointPTZ有効かつ、パラメータが指定範囲の場合
			if (1 <= fourPtzNo && fourPtzNo <= 4)
			{
				//4画面NoをCGIパラメータに付与する
				parameter[0] += "&AREA=" + fourPtzNo.ToString();
			}
			// コマンド呼び出し
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
			_equipment.UserName, _equipment.Password, _equipment.ProxySetting,
			_equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_End_Cgi", _equipment.Uid, parameter,
			_equipment.SslFlag, _equipment.Authentication, out _error);
		}

		#region Private Method ==================
		/// <summary>
		/// ダイレクトカメラの確認
		/// </summary>
		/// <param name="chNo">カメラチャンネルID</param>
		/// <param name="command">コマンドインスタンス</param>
		/// <returns>ダイレクトカメラ時：true／通常の機器の場合：false</returns>
		private bool CheckDirectCamera(int chNo, out ICommand command)
		{
			bool direct = false;
			command = null;

			foreach (CameraModel model in _cameraModels)
			{
				// A GetTarget value of 2 marks the direct case. The first match wins, and the
				// returned command can still be null, which callers check before casting.
				if (model.ChannelId == chNo && model.GetTarget == 2)
				{
					// The query looks up this same feature's command, named by COMMAND_NAME, on
					// the camera's own id. That is why callers cast the result to ICameraAutoPan.
					CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
					command = info.Command;
					direct = true;
					break;
				}
			}
			return direct;
		}

		/// <summary>
		/// 4画面モードの確認
		/// </summary>
		/// <param name="chNo">カメラチャンネルID</param>
		/// <returns>4画面モード有効時：true／無効:false</returns>
		private bool CheckFourStreamMode(int chNo)
		{
			bool isFourStreamMode = false;
			// Only the first model with this channel counts: the loop breaks on it whether or not
			// FourStreamMode is 1. A later model for the same channel is never examined. With no
			// matching model the result stays false, and the caller goes on to post its CGI.
			foreach (CameraModel model in _cameraModels)
			{
				if (model.ChannelId == chNo)
				{
					if (model.FourStreamMode == 1)
					{
						isFourStreamMode = true;
						break;
					}
					isFourStreamMode = false;
					break;
				}
			}
			return isFourStreamMode;
		}
		#endregion
	}
}
