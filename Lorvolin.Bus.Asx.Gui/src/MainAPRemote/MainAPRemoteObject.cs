/*
 * Takes notifications and queries from callers through .NET Remoting and runs them in this
 * process. Each notification logs a DEBUG trace and then hands its arguments to a singleton event
 * manager: alarm, hardware-error and network-error calls go to ErrorEventManager, and face-track,
 * visibility, return, snapshot and alarm-delete calls each go to their own manager. The query
 * methods answer from the logon user held by PermissionController and from static values in
 * ConstantManager. InitializeLifetimeService gives the object a lease that never expires, so
 * proxies stay usable while the hosting process runs.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Remoting.Lifetime;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAPRemote
{
	/// <summary>
	/// MainAP とリモートで通信するクラスです。
	/// </summary>
	public class MainAPRemoteObject : MarshalByRefObject
	{
		#region プロパティ

		/// <summary>
		/// Backing field for DisplayLiveMonitorState. It starts as false and changes only when a
		/// caller sets the property.
		/// </summary>
		private bool _displayLiveMonitorState;
		/// <summary>メインIFの有無を取得または設定する</summary>
		public bool DisplayLiveMonitorState
		{
			get { return _displayLiveMonitorState; }
			set { _displayLiveMonitorState = value; }
		}

		#endregion
		#region メソッド

		/// <summary>指定された日時にアラーム通知イベント発生</summary>
		/// <param name="gmt">アラーム通知またはエラー通知した時のGMT時刻</param>
		/// <param name="timeZone">TimeZone情報</param>
		/// <param name="summertime">サマータイム情報</param>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <param name="message">メッセージ</param>
		/// <param name="popup">Popup有無</param>
		/// <param name="map">Map有り無し</param>
		/// <param name="picout">Picout有り無し</param>
		/// <param name="isFourStreamMatch">4画面顔認証アラーム通知か否か</param>
		/// <param name="fmAlarmData">顔認証アラーム情報</param>
		/// <param name="msgId">アラーム通知対象</param>
		/// <param name="repFlag">再生画面を開く種別(true：次へ、false：前へ)</param>
		public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmAlarmData, byte msgId, bool repFlag)
		{
			// No argument is checked here. A null message or fmAlarmData reaches FireAlarmEvent as
			// it is.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyAlarm()");
			// 受け取った値をイベントに上げる
			ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch, fmAlarmData, msgId, repFlag);
		}

		/// <summary>指定された日時にハードウェア障害通知イベント発生</summary>
		/// <param name="gmt">アラーム通知またはエラー通知した時のGMT時刻</param>
		/// <param name="timeZone">TimeZone情報</param>
		/// <param name="summertime">サマータイム情報</param>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <param name="message">メッセージ</param>
		/// <param name="category">障害カテゴリ</param>
		/// <param name="messageId">メッセージID</param>
		/// <param name="cameraNameStr">カメラ名</param>
		/// <param name="isNotUseCameraId">カメラID未使用</param>
		/// <param name="getMessageResourceFlag">リソースからメッセージ取得のFLAG</param>
		/// <param name="messageParam">AvailableIPAだった場合の機器のIPアドレス、OUTDATEだった場合のアプリ情報等。</param>
		public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId, string cameraNameStr = "", bool isNotUseCameraId = false, bool getMessageResourceFlag = false, string[] messageParam = null)
		{
			// When a caller leaves out the optional arguments, the defaults "", false, false and
			// null are passed on unchanged to FireHardwareErrorEvent.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyHardwareError()");
			// 受け取った値をイベントに上げる
			ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId, cameraNameStr, isNotUseCameraId, getMessageResourceFlag, messageParam);
		}

		/// <summary>ネットワークエラーイベント発生</summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <param name="messageId">メッセージID</param>
		/// <param name="nwTroubleStatus">ネットワークエラーステータス有り無し</param>
		/// <param name="riseNetworkErrorTime">ネットワーク障害発生日時</param>
		/// <param name="applicationExecutionStatus">このアプリケーションの使用状況</param>
		public void NotifyNetworkError(int equipmentId, int cameraId, string messageId, NetworkErrorStatus nwTroubleStatus, AsDateTime riseNetworkErrorTime, bool applicationExecutionStatus)
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyNetworkError()");
			// String concatenation turns a null messageId into an empty piece, so this log line
			// still prints when no message ID is given.
			APLog.Print("Debug!!", APLog.LogLevel.DEBUG, "★ EquipmentId:" + equipmentId.ToString() + " CameraId:" + cameraId.ToString() + " MessageId:" + messageId + " NetworkErrorInfo:" + nwTroubleStatus.ToString() + " RiseNetworkErrorTime:" + riseNetworkErrorTime.ToString());
			// 受け取った値をイベントに上げる
			ErrorEventManager.Instance.FireNetworkErrorEvent(new NetworkErrorEventArgs(equipmentId, cameraId, messageId, nwTroubleStatus, riseNetworkErrorTime, applicationExecutionStatus));
		}

		/// <summary>顔認証イベント発生</summary>
		/// <param name="detectResult">顔認証イベントから得た情報を格納する変数</param> 
		/// <param name="particularPersonMenuSelect">人物メニューから選択された人物の情報</param>
		public void NotifyFaceTrackResult(Collection<DetectResult_asm> detectResult, int particularPersonMenuSelect)
		{
			// The collection is handed over as the same reference, and particularPersonMenuSelect
			// goes with it to FaceTrackEventManager.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyFaceTrackResult()");
			// 受け取った値をイベントに上げる
			FaceTrackEventManager.Instance.FireFaceTrackEvent(detectResult, particularPersonMenuSelect);
		}

		/// <summary>映像支援画像合成処理結果イベント発生</summary>
		/// <param name="VisibilityEnhancementResult">主監視画面から受け取った映像支援画像合成処理実行状態を格納する変数</param> 
		public void NotifyVisibilityEnhancementResult(VisibilityEnhancementResult VisibilityEnhancementResult)
		{
			// The result object goes to VisibilityEnhancementEventManager without being read here.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyVisibilityEnhancementResult()");
			// 受け取った値をイベントに上げる
			VisibilityEnhancementEventManager.Instance.FireVisibilityEnhancementEvent(VisibilityEnhancementResult);
		}

		/// <summary>メッセージ受信完了通知</summary>
		/// <param name="VisibilityEnhancementResultValue">受信した処理結果情報を格納するReceiveIFClass</param> 
		public void NotifyMessageReturn(Lorvolin.Bus.Asx.Logic.Equipments.ReturnInfo VisibilityEnhancementResultValue)
		{
			// ReturnEventManager receives the ReturnInfo. Its Type is matched against
			// ErrorMessageType, and for audio extraction its ReturnValue is matched against
			// ErrorCodeExImageArea, both declared at the end of this class.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyVisibilityEnhancementResult()");
			// 受け取った値をイベントに上げる
			ReturnEventManager.Instance.FireMessageReturnEvent(VisibilityEnhancementResultValue);
		}

		/// <summary>スナップショット要求受付完了通知</summary>
		/// <param name="snapShotResult">受信したスナップショット画像情報及び処理結果情報を格納するReceiveIFClass</param>
		public void NotifySnapShotResult(Lorvolin.Bus.Asx.Logic.Equipments.GetSnapShotResult snapShotResult)
		{
			// Snapshot results go to PcMorRectEditEventManager, not to a snapshot-specific
			// manager.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifySnapShotResult()");
			// 受け取った値をイベントに上げる
			PcMorRectEditEventManager.Instance.FireGetSnapShotEvent(snapShotResult);
		}

		/// <summary>アラーム履歴ＩＤを指定したアラーム削除要求受付け完了通知</summary>
		/// <param name="messageId">アラーム履歴ＩＤ</param>
		public void NotifyAlarmDelete(string messageId)
		{
			// Only the alarm history ID travels; it is wrapped in AlarmDeleteEventArgs before
			// firing.
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.NotifyDeleteAlarm()");
			APLog.Print("Debug!!", APLog.LogLevel.DEBUG, " MessageId:" + messageId);
			// 受け取った値をイベントに上げる
			AlarmDeleteEventManager.Instance.FireAlarmDeleteEvent(new AlarmDeleteEventArgs(messageId));
		}

		/// <summary>ログオンしているユーザーIDを返す</summary>
		/// <returns>ログオンしているユーザーIDを返す</returns>
		public string GetLogOnUserId()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetLogOnUserId()");
			// The logon info is read once into a local, so the null check and the UserId read use
			// the same object.
			UserInfo userInfo = PermissionController.Instance.LogOnUserInfo;
			if (userInfo != null)
			{
				return userInfo.UserId;
			}
			else
			{
				// Null means no user is logged on. MainAPRemoteObjectWrapper.GetLogOnUserId passes
				// this null back to its caller.
				return null;
			}
		}

		/// <summary>エディションを返す</summary>
		/// <returns>エディションを返す</returns>
		public ConstantManager.EditionType GetEdition()
		{
            // ConstantManager.Edition is read twice, once for the log text and once for the return
            // value.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetEdition() Edition=" + ConstantManager.Edition.ToString());
			return ConstantManager.Edition;
		}

		/// <summary>ラインナップを返す</summary>
		/// <returns>ラインナップを返す</returns>
		public ConstantManager.LineupValue GetLineup()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetLineup() Lineup=" + ConstantManager.Lineup.ToString());
			return ConstantManager.Lineup;
		}

		/// <summary>Destinationを返す</summary>
		/// <returns>Destinationを返す</returns>
		public ConstantManager.DestinationType GetDestination()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetDestination() Destination=" + ConstantManager.Destination.ToString());
			return ConstantManager.Destination;
		}

		/// <summary>オプション情報リストを返す</summary>
		/// <returns>オプション情報リストを返す</returns>
		public List<OptionFunction> GetOptionList()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetOptionList()");
			// Each option is logged on its own line. An empty list logs only the header line
			// above.
			foreach (OptionFunction option in ConstantManager.OptionList)
			{
				APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainAPRemoteObject.GetOptionList() Option=" + option.ToString());
			}
			return ConstantManager.OptionList;
		}

		#endregion

		#region オーバーライド

		/// <summary>リース期間を無期限に設定したライフタイムサービスを返す</summary>
		/// <returns>リースオブジェクト</returns>
		public override object InitializeLifetimeService()
		{
			// The base implementation creates the lease; the cast gives access to its timing
			// properties.
			ILease ls = (ILease)base.InitializeLifetimeService();
			// Lease times can be changed only while the lease is still in its Initial state,
			// before the object is marshaled. A later attempt would throw.
			if (ls.CurrentState == LeaseState.Initial)
			{
				// A zero initial lease time means the lease never expires, so the lifetime service
				// never disconnects this object.
				ls.InitialLeaseTime = TimeSpan.Zero;    // 期限なしで
			}
			return ls;
		}

		#endregion

		/// <summary>
		/// The kind of a result a live monitor sends through NotifyMessageReturn (ReturnInfo.Type).
		/// </summary>
		public enum ErrorMessageType
		{
			VISIBILITY_ENHANCEMENT_ERROR,
			VISIBILITY_ENHANCEMENT_MASK_ERROR,
			EXTRACTIONAUDIO_ERROR,
			CREATE_AREA_ERROR,
		}

		/// <summary>
		/// The result of switching a live monitor's audio extraction (ReturnInfo.ReturnValue): the
		/// main application takes 1 as the microphone recorder running and anything else as stopped.
		/// </summary>
		public enum ErrorCodeExImageArea
		{
			/// <summary>
			/// Any value other than OK, not only 0, is treated as the recorder being stopped.
			/// </summary>
			RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG = 0,
			RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_OK = 1,
		}
	}
}
