/*
 * Event arguments for a hardware error report. They hold an AsDateTime built from UTC, time zone
 * and summer-time flag, the equipment and camera IDs, a message, and a camera connection state
 * worked out once in the constructor. That state comes from comparing the error's category and
 * message ID with numbered pairs of equipment settings read through EquipmentManager. The
 * disconnect list is checked first, and the connect list only if nothing matched there. The enum
 * gives several alias names to each of its three values, so every alias compares equal to its base
 * member.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ハードウェアエラー通知イベント引数
    /// </summary>
    public class HardwareErrorEventArgs : EventArgs
	{
        /// <summary>
        /// カメラ接続状態判断情報の最大値
        /// </summary>
        private const int MAX_CAMERACONNECTIONINFO = 100;

        /// <summary>
        /// Because the aliases share values, a switch cannot list two aliases of the same value as
        /// separate cases, and turning a value into text may produce any of its names.
        /// </summary>
        public enum CameraConnectionState
		{
			NotChanged,			// 状態遷移なし
			Connected,			// 接続
			Disconnected,		// カメラ不正切断
			// The console's (017) names: no change, and the health check's good / bad.
			None = NotChanged, Internal_Good = Connected, Internal_Bad = Disconnected,
			// The main operation application's (009) names for the same three.
			NONE = NotChanged, NON = NotChanged, Normal = NotChanged,
			Connection = Connected, ConnectionNormal = Connected, Connect = Connected,
			Disconnection = Disconnected, ConnectionError = Disconnected, Error = Disconnected, DisConnected = Disconnected,
		}

        /// <summary>
        /// 時刻情報
        /// </summary>
        AsDateTime _date;

        /// <summary>
        /// 機器ID設定・取得
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// カメラID設定・取得
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// メッセージ
        /// </summary>
        private string _message;

        /// <summary>
        /// カメラの状態を設定・取得する
        /// </summary>
        private CameraConnectionState _cameraConnectionState;


        /// <summary>
        /// 時刻情報とエラーの機器ID、カメラ IDを初期化する
        /// </summary>
        /// <param name="gmt">グリニッジ標準時(UTC) : .NET DateTime</param>
        /// <param name="timeZone">タイムゾーン :3600sec単位</param>
        /// <param name="summertime">タイムゾーンがホストで保持しているサマータイム情報</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">メッセージ</param>
		/// <param name="category">装置別カテゴリ</param>
		/// <param name="messageId">装置別メッセージID</param>
        public HardwareErrorEventArgs(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId)
		{
            AsDateTime date = new AsDateTime(gmt, timeZone, summertime);

            _date = date;
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            _message = message;
			// The state is computed only here, so settings changed after this object is built do
			// not affect CameraState.
			_cameraConnectionState = this.CheckCameraConnectionState(equipmentId, category, messageId);
		}

        /// <summary>
        /// 時刻情報
        /// </summary>
        public AsDateTime Date
		{
			get { return _date; }
		}

		/// <summary>
		/// 機器ID
		/// </summary>
		public int EquipmentId
		{
			get { return _equipmentId; }
		}

		/// <summary>
		/// カメラID
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
		}

		/// <summary>
		/// メッセージ
		/// </summary>
		public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// カメラの状態
		/// </summary>
		public CameraConnectionState CameraState
		{
			get { return _cameraConnectionState; }
		}


		/// <summary>
		/// エラー情報から、カメラの接続状態を取得します。
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="category">カテゴリ</param>
		/// <param name="messageId">装置別メッセージID</param>
		/// <returns>カメラの接続状態</returns>
		private CameraConnectionState CheckCameraConnectionState(int equipmentId, int category, int messageId)
		{
			// Stays NotChanged when the error matches neither list.
			CameraConnectionState connectionState = CameraConnectionState.NotChanged;

			// Setting keys are numbered from 1 to 100, for example
			// CameraDisconnectHardwareErrorCategory1 paired with
			// CameraDisconnectHardwareErrorMessageId1.
			for (int i = 0; i < MAX_CAMERACONNECTIONINFO; i++)
			{
				int keyNumber = i + 1;

				try
				{
					string dcategory = EquipmentManager.Instance.GetInfo(equipmentId, "CameraDisconnectHardwareErrorCategory" + keyNumber, null);
					string dmessage = EquipmentManager.Instance.GetInfo(equipmentId, "CameraDisconnectHardwareErrorMessageId" + keyNumber, null);

					// Both settings are parsed as hexadecimal. For example, "1A" and "0F" match
					// category 26 and message ID 15.
					int iDCategory = System.Convert.ToInt32(dcategory, 16);
					int iDMessage = System.Convert.ToInt32(dmessage, 16);

					// The category and the message ID must both match the same numbered pair;
					// matching them across different pairs does not count.
					if (iDCategory == category && iDMessage == messageId)
					{
						connectionState = CameraConnectionState.Disconnected;
						break; 
					}
				}
				catch (FormatException)
				{
					// The first pair that cannot be parsed ends the scan, so pairs numbered after
					// it are never consulted.
					break;
				}
				catch (ArgumentException)
				{
					//情報が見つからない場合、または、不正文字が設定されている場合は、
					//情報が見つからなかったとみなして終了する。
					break;
				}
			}

			// Disconnect takes precedence: a pair listed in both lists yields Disconnected, and
			// the connect scan is skipped.
			if (connectionState == CameraConnectionState.NotChanged)
			{
				for (int i = 0; i < MAX_CAMERACONNECTIONINFO; i++)
				{
					int keyNumber = i + 1;

					try
					{
						string ccategory = EquipmentManager.Instance.GetInfo(equipmentId, "CameraConnectHardwareErrorCategory" + keyNumber, null);
						string cmessage = EquipmentManager.Instance.GetInfo(equipmentId, "CameraConnectHardwareErrorMessageId" + keyNumber, null);

						int iCCategory = System.Convert.ToInt32(ccategory, 16);
						int iCMessage = System.Convert.ToInt32(cmessage, 16);

						if (iCCategory == category && iCMessage == messageId)
						{
							connectionState = CameraConnectionState.Connected;
							break;
						}
					}
					catch (FormatException)
					{
						// As in the disconnect scan, the first pair that cannot be parsed ends the
						// search.
						break;
					}
					catch (ArgumentException)
					{
						//情報が見つからない場合、または、不正文字が設定されている場合は、
						//情報が見つからなかったとみなして終了する。
						break;
					}
				}
			}

			return connectionState;
		}
	}
}
