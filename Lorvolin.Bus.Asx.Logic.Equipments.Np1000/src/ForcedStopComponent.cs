/*
 * Forcibly stops a single video view: it adjusts the equipment's log-on retry according to the
 * network status, resets the view status, halts sending, live reception and the displayed image on
 * the media control, then stops audio and logs off. The overload taking shared-memory arguments
 * forwards to the two-argument version. Validation runs before any side effect, and the method
 * returns true whenever it does not throw.
 */
using System;
using System.Threading;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// Np1000ForcedStopComponent の概要の説明です。
	/// </summary>
	public class ForcedStopComponent : IForcedStop, ICommand
    {
		#region フィールド
		private Np1000Component _equipment;
		#endregion

		public ForcedStopComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment) {
			_equipment = (Np1000Component) equipment;
		}
		#region メソッド
		/// <summary>
		///  機器の情報を使用して、映像・音声の受信停止を行います。
		/// </summary>
		/// <param name="activeX">VideoActiveX情報配列</param>
		/// <param name="shareMemName">共有メモリ名称管理クラス</param>
		/// <param name="procNo">処理中のアクティブX番号</param>
		/// <param name="memMutex">共有メモリ用Mutex</param>
		/// <param name="networkErrorStatus">ネットワーク接続に関する状態</param>
		/// <returns>エラーなしの場合は、true。</returns>
		public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
		{
			// shareMemName, procNo and memMutex are not used by this implementation.
			return ForcedStop(activeX, networkErrorStatus);
		}

		public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus) {
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() Start");

			int sTick = Environment.TickCount;

			// バリデート
			if (null == activeX) {
				throw new ArgumentNullException("activeX");
			}
			// Exactly one view is handled; an empty or multi-element array throws before any retry
			// or control state changes.
			if (activeX.Length != 1) {
				// VideoActiveX情報Collectionの数が正常ではありません。
				throw new ArgumentException("ActiveXLengthError");
			}
			// Any status other than ReestablishEthernet stops retrying; when the link is being
			// reestablished, retry restarts with the last log-on result unless that result was
			// PortCompositeError, in which case retry is left untouched.
			if (networkErrorStatus != NetworkErrorStatus.ReestablishEthernet) {
				_equipment.StopLogOnRetry();
			} else {
				if (_equipment.LogOnInfo.Result != LogOnResult.PortCompositeError) {
					_equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
				}
			}
			// ActiveXの状態を初期化する
			activeX[0].Status = VideoActiveXStatus.None;
			// A host that is not an AxWebMedia throws InvalidCastException here, after the view
			// status has already been reset.
			AxWebMedia axWebMedia = (AxWebMedia)activeX[0].AxHost;
			// プロキシサーバへの送信を中止する
			axWebMedia.StopSend();
			// 画像受信を中止する
			axWebMedia.StopLive();
			// 画像消去
			try {
				// ネットワーク切断後は例外になるため
				axWebMedia.ClearImage();
			} catch (Exception ex) {
				// A failed image clear is only logged, so audio stop and log-off still run.
				APLog.Print("Np1000", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
			}

			// 音声受信の停止
			_equipment.StopAudioStatus();

			// ログオフ
			_equipment.LogOff();

			// Elapsed milliseconds for the whole stop sequence, written to the debug log.
			sTick = Environment.TickCount - sTick;
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() End time=" + sTick);

			return true;
		}
		#endregion
	}
}
