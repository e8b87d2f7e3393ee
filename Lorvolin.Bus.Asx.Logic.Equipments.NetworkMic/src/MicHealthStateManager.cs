/*
 * Keeps a process-wide table of camera-to-network-mic linkages, with a health flag for each mic ID
 * and each linked camera ID. SetHealthStateInitialize rebuilds everything from the database and
 * marks each mic and camera healthy. The lookup methods then translate between camera and mic IDs
 * using that table. The flags are exposed as mutable dictionaries through MicHealth and CamHealth.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
	public class MicHealthStateManager
	{
		#region [----------定数----------]
		private const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";
		#endregion

		#region [----------Singleton----------]
		private static MicHealthStateManager _instance;

		/// <summary>
		/// Singleton
		/// </summary>
		public static MicHealthStateManager Instance
		{
			get
			{
				// Created on first access; later calls return the same instance.
				if (_instance == null)
				{
					_instance = new MicHealthStateManager();
				}

				return _instance;
			}
		}
		#endregion

		#region [----------変数----------]
		/// <summary>
		/// Linkage records from the last initialization, looked up by camera ID in GetMicID and
		/// scanned by mic ID in GetCamID.
		/// </summary>
		private Dictionary<int, NetworkMicModel> _linkageInfo = new Dictionary<int, NetworkMicModel>();

		/// <summary>
		/// Health flags keyed by mic ID here and by linked camera ID below; initialization sets
		/// every entry to true.
		/// </summary>
		private Dictionary<int, bool> _micHealth = new Dictionary<int, bool>();
		private Dictionary<int, bool> _linkCamHealth = new Dictionary<int, bool>();
		#endregion

		#region [----------プロパティ----------]

		/// <summary>
		/// マイクのヘルスチェックフラグ
		/// </summary>
		public Dictionary<int, bool> MicHealth
		{
			get { return _micHealth; }
			// Replacing a dictionary means SetHealthStateInitialize later clears the replacement,
			// not the earlier one.
			set { _micHealth = value; }
		}

		/// <summary>
		/// リンクカメラのヘルスチェックフラグ
		/// </summary>
		public Dictionary<int, bool> CamHealth
		{
			get { return _linkCamHealth; }
			set { _linkCamHealth = value; }
		}
		#endregion

		#region [----------独自----------]

        ///==============================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///==============================================================================
        private MicHealthStateManager()
		{
			APLog.Print("MicHealthStateManager", APLog.LogLevel.DEBUG, "MicHealthStateManager()");
		}
		
        ///==============================================================================
        /// <summary>
        /// マイクIDを返す
        /// </summary>
        ///==============================================================================
        public bool GetMicID(int camID, out int micID)
		{
			// The mic ID is filled and true returned when the camera is known; otherwise micID is 0
			// and the result false.
			APLog.Print("MicHealthStateManager", APLog.LogLevel.DEBUG, "GetMicID()");
			
			bool isSuccess = false;
			micID = 0;
			
			if (_linkageInfo.ContainsKey(camID) == true)
			{
				micID = _linkageInfo[camID].NetworkMicId;
				isSuccess = true;
			}

			return isSuccess;
		}

        ///==============================================================================
        /// <summary>
        /// カメラIDを返す
        /// </summary>
        ///==============================================================================
        public void GetCamID(int micID, out int camID)
		{
			APLog.Print("MicHealthStateManager", APLog.LogLevel.DEBUG, "GetCamID()");
			
			camID = 0;
			
			// Linear scan: the first linkage whose NetworkMicId matches supplies the camera ID,
			// and with no match camID stays 0.
			foreach (KeyValuePair<int, NetworkMicModel> pair in _linkageInfo)
			{
				if (pair.Value.NetworkMicId == micID)
				{
					camID = pair.Value.LinkageCameraId;
					break;
				}
			}
		}

        ///==============================================================================
        /// <summary>
        /// 初期化処理
        /// </summary>
        ///==============================================================================
        public void SetHealthStateInitialize()
		{
			APLog.Print("MicHealthStateManager", APLog.LogLevel.DEBUG, "SetHealthStateInitialize()");

			// Clearing first means a disabled command or a failed database read leaves all three
			// tables empty.
			_micHealth.Clear();
			_linkCamHealth.Clear();
			_linkageInfo.Clear();

			CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out commandInfo);
            if (commandInfo == null || commandInfo.CommandStatus != CommandStatus.ENABLE)
            {
				return;
			}

			Dictionary<int, NetworkMicModel> linkageInfo = null;
			if (ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(ref linkageInfo) != 0)
			{
				return;
			}

			foreach (KeyValuePair<int, NetworkMicModel> pair in linkageInfo)
			{
				// A mic or camera that appears in several linkages is added only once, so Add
				// never meets a duplicate key.
				if (_micHealth.ContainsKey(pair.Value.NetworkMicId) == false)
				{
					this._micHealth.Add(pair.Value.NetworkMicId, true);
				}
			
				if (_linkCamHealth.ContainsKey(pair.Value.LinkageCameraId) == false)
				{
					this._linkCamHealth.Add(pair.Value.LinkageCameraId, true);
				}
			}
			
			// The database dictionary itself becomes the lookup table, replacing the one cleared
			// above.
			this._linkageInfo = linkageInfo;
		}
		#endregion
	}
}
