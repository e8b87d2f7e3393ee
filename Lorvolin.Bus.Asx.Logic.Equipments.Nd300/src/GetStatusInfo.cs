/*
 * Exposes the recorder status that Nd300Component already gathers, as a fresh StatusInfoData copy.
 * Incoming status notices are ignored, and the maximum camera count is fixed at 0.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	public class GetStatusInfo : IStatus, ICommand
	{
		private Nd300Component _equipment;
		public GetStatusInfo(IEquipment equipment)
		{
			// The cast requires an Nd300Component; any other IEquipment throws
			// InvalidCastException.
			this._equipment = (Nd300Component)equipment;
		}

		#region IStatus メンバ

		public StatusInfoData AcquisitionRecorderInfo()
		{
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "AcquisitionRecorderInfo()");
			//Nd300Componentのステータス情報取得機能はこのクラスに分離していないので、
			//Nd300Componentのステータス情報の一部を参照するのみとする。
			StatusInfoData statusInfo = null;
			// The lock is taken on the shared Status.Data object, so the fields are copied
			// together as seen by any code that locks the same object.
			lock (this._equipment.Status.Data)
			{
				// When the last status result is not Normal, null is returned instead of a copy,
				// so callers must handle null.
				if (this._equipment.Status.Data.StatusResultInfo == StatusResultInfo.Normal)
				{
					statusInfo = new StatusInfoData();
					statusInfo.Alarm = this._equipment.Status.Data.Alarm;
					statusInfo.AlarmMsg = this._equipment.Status.Data.AlarmMsg;
					statusInfo.Busy = this._equipment.Status.Data.Busy;
					statusInfo.Copy = this._equipment.Status.Data.Copy;
					statusInfo.Delete = this._equipment.Status.Data.Delete;
					statusInfo.Err = this._equipment.Status.Data.Err;
					statusInfo.LivePlay = this._equipment.Status.Data.LivePlay;
					statusInfo.PlayMode = this._equipment.Status.Data.PlayMode;
					statusInfo.PlaySpeed = this._equipment.Status.Data.PlaySpeed;
					statusInfo.RecordChannelAll = this._equipment.Status.Data.RecordChannelAll;
					statusInfo.RecordChannel = this._equipment.Status.Data.RecordChannel;
					statusInfo.AlarmControl = this._equipment.Status.Data.AlarmControl;
					statusInfo.EmergencyRecord = this._equipment.Status.Data.EmergencyRecord;
					statusInfo.ImageData = this._equipment.Status.Data.ImageData;
					statusInfo.SDRecordButton = this._equipment.Status.Data.SDRecordButton;
					statusInfo.SDPlayMode = this._equipment.Status.Data.SDPlayMode;			//レコーダのSDの再生モード追加
				}
			}
			return statusInfo;
		}

		public void NoticeRecorderInfo(StatusInfoData statusInfo)
		{
			// Incoming status is discarded; this equipment takes no status notices.
			return;
		}

		/// <summary>
		/// 機器の最大接続台数を取得します。
		/// </summary>
		/// <returns>最大接続台数</returns>
		public int GetMaxCameraCount()
		{
			// 0固定を返却
			return 0;
		}

		#endregion
	}
}
