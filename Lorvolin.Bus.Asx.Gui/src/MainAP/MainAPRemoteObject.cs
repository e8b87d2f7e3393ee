/*
 * Exposes GUI-side entry points by reference across an application domain boundary, since the
 * class derives from MarshalByRefObject. Each Notify method writes a trace line and passes its
 * arguments on to the Fire method of a singleton event manager, so the subscribers of those
 * managers do the real work. The Get methods return the logged-on user's ID or static settings
 * held by ConstantManager. The methods share no state; the one field is only read and written
 * through its property. The lease is set to never expire so the object stays reachable however
 * long callers stay idle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ME = Lorvolin.Bus.Asx.Logic.Equipments;
using CM = Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ACCOUNT = Lorvolin.Bus.Asx.FW.Account;
using FW = Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
   public class MainAPRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// Backing field for DisplayLiveMonitorState; no method here uses it, so it holds false
        /// until a caller sets the property.
        /// </summary>
        private bool _displayLiveMonitorState;
        public bool DisplayLiveMonitorState
        {
            get { return _displayLiveMonitorState; }
            set { _displayLiveMonitorState = value; }
        }

        /// <summary>
        /// DmnCtrともう1つの機能がNotifyAlarmを呼出
        /// </summary>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, ME.AlarmEventArgs.FaceMatchingAlarmData fmAlarmData)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyAlarm()");

            // All eleven arguments go on unchanged with no checks, so a null message or
            // fmAlarmData reaches the alarm handlers as it is.
            CM.ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch, fmAlarmData);
        }

        /// <summary>
        /// DmnCtrがNotifyHardwareErrorを呼出
        /// </summary>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyHardwareError()");

            // Hardware errors use the same ErrorEventManager singleton as alarms but a separate
            // Fire method, which lets subscribers tell the two apart by event.
            CM.ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId);
        }

        /// <summary>
        /// DmnCtrがNotifyNetworkErrorを呼出
        /// </summary>
        /// <param name="equipmentId">発生機器ID</param>
        /// <param name="cameraId">カメラ番号</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="nwTroubleStatus">マルチ復旧時ネットワーク障害の状態格納変数</param>
        /// <param name="applicationExecutionStatus">アプリケーションエラー起動の結果格納変数</param>
        public void NotifyNetworkError(int equipmentId, int cameraId, string messageId, ME.NetworkErrorStatus nwTroubleStatus, FW.DateLib.AsDateTime riseNetworkErrorTime, bool applicationExecutionStatus)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyNetworkError()");
            // This logs every argument except applicationExecutionStatus; a null
            // riseNetworkErrorTime makes the explicit ToString call throw, and then no event is
            // fired.
            FW.APLogLib.APLog.Print("Debug!!", FW.APLogLib.APLog.LogLevel.INFO,
                "★ EquipmentId:" + equipmentId + " CameraId:" + cameraId + " MessageId:" + messageId + " NetworkErrorInfo:" + nwTroubleStatus + " RiseNetworkErrorTime:" + riseNetworkErrorTime.ToString());

            // Unlike alarms and hardware errors, the six values are packed into one
            // NetworkErrorEventArgs here, so handlers receive a single object.
            CM.ErrorEventManager.Instance.FireNetworkErrorEvent(new ME.NetworkErrorEventArgs(equipmentId, cameraId, messageId, nwTroubleStatus, riseNetworkErrorTime, applicationExecutionStatus));
        }

        /// <summary>
        /// DmnCtrがNotifyFaceTrackResultを呼出
        /// </summary>
        /// <param name="detectResult">顔認識結果</param>
        public void NotifyFaceTrackResult(Collection<ME.DetectResult_asm> detectResult, int particularPersonMenuSelect)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyFaceTrackResult()");
            // The detection collection and the menu selection value pass through unchanged, and an
            // empty collection is forwarded like any other.
            CM.FaceTrackEventManager.Instance.FireFaceTrackEvent(detectResult,particularPersonMenuSelect);
        }

        /// <summary>
        /// DmnCtrがNotifyVisibilityEnhancementResultを呼出
        /// </summary>
        /// <param name="VisibilityEnhancementResult">VisibilityEnhancement結果の格納</param>
        public void NotifyVisibilityEnhancementResult(ME.VisibilityEnhancementResult VisibilityEnhancementResult)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyVisibilityEnhancementResult()");
            // The result object is handed over as received; this method neither inspects it nor
            // keeps a reference to it.
            CM.VisibilityEnhancementEventManager.Instance.FireVisibilityEnhancementEvent(VisibilityEnhancementResult);
        }

        /// <summary>
        /// DmnCtrがNotifyMessageReturnを呼出
        /// </summary>
        /// <param name="VisibilityEnhancementResultValue">返却情報の格納</param>
        public void NotifyMessageReturn(ME.ReturnInfo VisibilityEnhancementResultValue)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyVisibilityEnhancementResult()");
            // The return information goes to ReturnEventManager, which is separate from the
            // visibility-enhancement manager used above.
            CM.ReturnEventManager.Instance.FireMessageReturnEvent(VisibilityEnhancementResultValue);
        }

        #region addfunc
        /// <summary>
        /// DmnCtrがNotifySnapShotResultを呼出
        /// </summary>
        public void NotifySnapShotResult(ME.GetSnapShotResult snapShotResult)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifySnapShotResult()");
            // Snapshot results go to PcMorRectEditEventManager, so only that manager's subscribers
            // see them.
            CM.PcMorRectEditEventManager.Instance.FireGetSnapShotEvent(snapShotResult);
        }
        #endregion
        /// <summary>
        /// DmnCtrがNotifyAlarmDeleteを呼出
        /// </summary>
        /// <param name="messageId">メッセージID</param>
        public void NotifyAlarmDelete(string messageId)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyDeleteAlarm()");
            FW.APLogLib.APLog.Print("Debug!!", FW.APLogLib.APLog.LogLevel.INFO, " MessageId:" + messageId);

            // The message ID is the only value wrapped in the event args, and it alone identifies
            // which alarm the handlers remove.
            CM.AlarmDeleteEventManager.Instance.FireAlarmDeleteEvent(new ME.AlarmDeleteEventArgs(messageId));
        }

        /// <summary>
        /// DmnCtrがGetLogOnUserIdを呼出
        /// </summary>
        public string GetLogOnUserId()
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetLogOnUserId()");

            // The user info is read once into a local, so the null check and the UserId read both
            // use the same object.
            ACCOUNT.UserInfo loginUserInfo = ACCOUNT.PermissionController.Instance.LogOnUserInfo;
            if (loginUserInfo != null)
            {
                return loginUserInfo.UserId;
            }
            else
            {
                // If nobody is logged on, the caller gets null rather than an empty string.
                return null;
            }

        }

        /// <summary>
        /// DmnCtrがGetEditionを呼出
        /// </summary>
        /// <returns>編成情報</returns>
        public FW.Common.ConstantManager.EditionType GetEdition()
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetEdition() Edition=" + FW.Common.ConstantManager.Edition.ToString());
            // Edition is read from ConstantManager twice, once for the log and once here, and the
            // method keeps no copy of its own.
            return FW.Common.ConstantManager.Edition;
        }

        /// <summary>
        /// DmnCtrがGetLineupを呼出
        /// </summary>
        /// <returns>ライナップ情報</returns>
        public FW.Common.ConstantManager.LineupValue GetLineup()
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetLineup() Lineup=" + FW.Common.ConstantManager.Lineup.ToString());
            // Like GetEdition, this returns the static lineup value and does no work beyond
            // logging it.
            return FW.Common.ConstantManager.Lineup;
        }

        /// <summary>
        /// DmnCtrがGetDestinationを呼出
        /// </summary>
        /// <returns>仕向先情報</returns>
        public FW.Common.ConstantManager.DestinationType GetDestination()
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetDestination() Destination=" + FW.Common.ConstantManager.Destination.ToString());
            return FW.Common.ConstantManager.Destination;
        }

        /// <summary>
        /// DmnCtrがGetOptionListを呼出
        /// </summary>
        /// <returns>オプション情報一覧</returns>
        public List<FW.Common.LicenceKeyManage.OptionFunction> GetOptionList()
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetOptionList()");
            //リストで紐づいた機能のログを出力する。
            foreach (FW.Common.LicenceKeyManage.OptionFunction option in FW.Common.ConstantManager.OptionList)
            {
                // Each option gets its own trace line before the list is returned, so the log
                // shows the full set handed out on each call.
                FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.INFO, "MainAPRemoteObject.GetOptionList() Option=" + option.ToString());
            }
            return FW.Common.ConstantManager.OptionList;
        }

        /// <summary>
        /// リモーティングオブジェクトのリース期間はデフォルト5分のためリース期間を無制限にする。
        /// </summary>
        public override object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Lease settings can only be changed while the lease is in the Initial state, and
            // setting them later throws a RemotingException, hence this check.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // An initial lease time of zero means the lease never expires, so the object is
                // not disconnected after the default lease period.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

    }
}
