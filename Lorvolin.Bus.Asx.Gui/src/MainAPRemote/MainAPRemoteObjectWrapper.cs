/*
 * Wraps every MainAPRemoteObject method in a retry loop of up to ten attempts. All methods share
 * one static lock, so only one call through this class runs at a time, across all threads, target
 * objects and methods. A failed attempt logs the exception, releases the lock, sleeps 100 ms and
 * tries again; the tenth failure rethrows to the caller. Getters return the remote result from
 * inside the lock on the first attempt that succeeds.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.MainAPRemote
{
	/// <summary>
	/// MainAPRemoteObject を操作するクラスです。
	/// </summary>
	public static class MainAPRemoteObjectWrapper
	{
		/// <summary>オブジェクトロック用</summary>
		private static object _lock = new object();

		#region メソッド

		/// <summary>NotifyAlarm()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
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
		public static void NotifyAlarm(MainAPRemoteObject msg, DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmAlarmData, byte msgId, bool repFlag)
		{
			// i runs from 0 to 9, giving ten attempts with up to nine 100 ms pauses between them.
			// A call that fails every time therefore takes at least 900 ms before the exception
			// reaches the caller.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					// This one static lock serializes this call with every other wrapper method,
					// not only other alarm notifications.
					lock (_lock)
					{
						msg.NotifyAlarm(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch, fmAlarmData, msgId, repFlag);
						// Leaving the loop also releases the lock. Without the break, a successful
						// call would be sent again on each of the ten iterations.
						break;
					}
				}
				catch (Exception ex)
				{
					// Every failed attempt is logged, including the final one that is rethrown.
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					// Only true on the tenth attempt (i = 9). Earlier failures fall through to the
					// pause and the next iteration.
					if (i >= 9)
					{
						throw ex;
					}
					// By this point the exception has already left the lock block. Other threads
					// can therefore use the wrapper during the 100 ms wait.
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyHardwareError()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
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
		public static void NotifyHardwareError(MainAPRemoteObject msg, DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId, string cameraNameStr = "", bool isNotUseCameraId = false, bool getMessageResourceFlag = false, string[] messageParam = null)
		{
			// Uses the same ten-attempt pattern. Optional arguments arrive with their defaults
			// already filled in and are forwarded unchanged on every retry.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						// The same argument values, including the same messageParam array
						// reference, are resent on each attempt.
						msg.NotifyHardwareError(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId, cameraNameStr, isNotUseCameraId, getMessageResourceFlag, messageParam);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyNetworkError()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="cameraId">カメラID</param>
		/// <param name="messageId">メッセージID</param>
		/// <param name="nwTroubleStatus">ネットワークエラーステータス有り無し</param>
		/// <param name="riseNetworkErrorTime">ネットワーク障害発生日時</param>
		/// <param name="applicationExecutionStatus">このアプリケーションの使用状況</param>
		public static void NotifyNetworkError(MainAPRemoteObject msg, int equipmentId, int cameraId, string messageId, NetworkErrorStatus nwTroubleStatus, Lorvolin.Bus.Asx.FW.DateLib.AsDateTime riseNetworkErrorTime, bool applicationExecutionStatus)
		{
			// Same retry pattern. The remote side builds NetworkErrorEventArgs anew on each
			// attempt.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifyNetworkError(equipmentId, cameraId, messageId, nwTroubleStatus, riseNetworkErrorTime, applicationExecutionStatus);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyFaceTrackResult()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="detectResult">顔認証イベントから得た情報を格納する変数</param>
		/// <param name="particularPersonMenuSelect">人物メニューから選択された人物の情報</param>
		public static void NotifyFaceTrackResult(MainAPRemoteObject msg, System.Collections.ObjectModel.Collection<DetectResult_asm> detectResult, int particularPersonMenuSelect)
		{
			// Same retry pattern. The same Collection reference is passed on every attempt.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifyFaceTrackResult(detectResult, particularPersonMenuSelect);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyVisibilityEnhancementResult()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="VisibilityEnhancementResult">主監視画面から受け取った映像支援画像合成処理実行状態を格納する変数</param>
		public static void NotifyVisibilityEnhancementResult(MainAPRemoteObject msg, VisibilityEnhancementResult VisibilityEnhancementResult)
		{
			// Same retry pattern around the visibility-enhancement notification.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifyVisibilityEnhancementResult(VisibilityEnhancementResult);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyMessageReturn()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="VisibilityEnhancementResultValue">受信した処理結果情報を格納するReceiveIFClass</param>
		public static void NotifyMessageReturn(MainAPRemoteObject msg, Lorvolin.Bus.Asx.Logic.Equipments.ReturnInfo VisibilityEnhancementResultValue)
		{
			// Same retry pattern around the message-return notification.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifyMessageReturn(VisibilityEnhancementResultValue);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifySnapShotResult()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="snapShotResult">受信したスナップショット画像情報及び処理結果情報を格納するReceiveIFClass</param>
		public static void NotifySnapShotResult(MainAPRemoteObject msg, Lorvolin.Bus.Asx.Logic.Equipments.GetSnapShotResult snapShotResult)
		{
			// Same retry pattern around the snapshot-result notification.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifySnapShotResult(snapShotResult);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>NotifyAlarmDelete()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <param name="messageId">アラーム履歴ＩＤ</param>
		public static void NotifyAlarmDelete(MainAPRemoteObject msg, string messageId)
		{
			// Same retry pattern. Only the alarm history ID string is sent.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						msg.NotifyAlarmDelete(messageId);
						break;
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		/// <summary>GetLogOnUserId()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <returns>ログオンしているユーザーIDを返す</returns>
		public static string GetLogOnUserId(MainAPRemoteObject msg)
		{
			// For getters, success returns straight out of the loop instead of using break.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						// Returning from inside lock still releases the lock before control goes
						// back to the caller.
						return msg.GetLogOnUserId();
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
			// Reached only if the loop finishes without returning or throwing, which the rethrow
			// on i = 9 prevents. It gives the method a return on every path.
			return null;
		}

		/// <summary>GetEdition()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <returns>エディションを返す</returns>
		public static ConstantManager.EditionType GetEdition(MainAPRemoteObject msg)
		{
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						return msg.GetEdition();
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
			// default of an enum is the member whose value is 0. Like the return after the other
			// loops, this line is not reached at run time.
			return default(ConstantManager.EditionType);
		}

		/// <summary>GetLineup()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <returns>ラインナップを返す</returns>
		public static ConstantManager.LineupValue GetLineup(MainAPRemoteObject msg)
		{
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						return msg.GetLineup();
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
			// Placed after the loop for the same reason as in GetEdition, and yields the
			// LineupValue member with value 0.
			return default(ConstantManager.LineupValue);
		}

		/// <summary>GetDestination()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <returns>Destinationを返す</returns>
		public static ConstantManager.DestinationType GetDestination(MainAPRemoteObject msg)
		{
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						return msg.GetDestination();
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
			// Placed after the loop for the same reason as in GetEdition, and yields the
			// DestinationType member with value 0.
			return default(ConstantManager.DestinationType);
		}

		/// <summary>GetOptionList()をリトライつきで呼ぶ</summary>
		/// <param name="msg">MainAPRemoteObject</param>
		/// <returns>OptionList を返す</returns>
		public static List<OptionFunction> GetOptionList(MainAPRemoteObject msg)
		{
			// Same retry pattern. The remote GetOptionList also logs each option on every attempt
			// that reaches it.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					lock (_lock)
					{
						return msg.GetOptionList();
					}
				}
				catch (Exception ex)
				{
					APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG, "ex=" + ex); // ログを出力
					if (i >= 9)
					{
						throw ex;
					}
					System.Threading.Thread.Sleep(100);
				}
			}
			// An empty list rather than null, placed after the loop like the other getters' final
			// returns.
			return new List<OptionFunction>();
		}

		#endregion
	}
}
