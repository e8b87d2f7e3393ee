/*
 * Forwards an auto back focus request for a channel to the command registered for a direct camera
 * on that channel. The constructor casts the equipment to Nd400Component and loads its camera list
 * into _cameraModels. CameraAutoBackFocus asks CheckDirectCamera for a matching model and calls
 * that camera's own CameraAutoBackFocus when the returned command is not null. For any other
 * channel nothing is sent.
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
	/// <summary>オートバックフォーカス機能コンポーネント</summary>
	public class CameraAutoBackFocusComponent
		: ICameraAutoBackFocus, ICommand
	{
		#region 変数 ============================
		/// <summary>このコンポーネントが所属する機器オブジェクト</summary>
		private Nd400Component _equipment;

		/// <summary>コマンド名</summary>
		private const string COMMAND_NAME = "CameraAutoBackFocus";

		/// <summary>カメラ情報</summary>
		private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
		#endregion

		/// <summary>オートバックフォーカス機能コンポーネントを初期化する</summary>
		public CameraAutoBackFocusComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
			// Throws InvalidCastException when the equipment is not an Nd400Component, before the
			// camera list is loaded.
			_equipment = (Nd400Component)equipment;

			//カメラリスト取得する
			ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
		}

		/// <summary>
		/// オートバックフォーカス機能を動作させる
		/// </summary>
		/// <param name="chNo">チャンネルNo．</param>
		public virtual void CameraAutoBackFocus(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraAutoBackFocusComponent.AutoBackFocus()");

			//Direct Cameraの確認
			ICommand comp;
			if (CheckDirectCamera(chNo, out comp))
			{
				if (comp != null)
				{	//ダイレクトカメラの場合
					((ICameraAutoBackFocus)comp).CameraAutoBackFocus(chNo);
				}
				// The method returns here even when the query gave no command. Channels with no
				// direct camera also end with no action, because no other path follows the check.
				return;
			}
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

			// The first model with this channel and GetTarget equal to 2 wins, and later models
			// for the same channel are ignored. An empty list leaves command null and returns
			// false.
			foreach (CameraModel model in _cameraModels)
			{
				if (model.ChannelId == chNo && model.GetTarget == 2)
				{
					CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
					command = info.Command;
					direct = true;
					break;
				}
			}
			return direct;
		}
		#endregion
	}
}
