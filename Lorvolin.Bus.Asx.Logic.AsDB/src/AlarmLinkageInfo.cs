/*
 * Reads every alarm linkage row through SqlAlarmLinkageInfo and returns the rows as a collection,
 * with 0 meaning rows were found and 1 meaning none. The query runs as a callback handed to
 * SQLiteDBConnection.ExecTransCommand, and the rows are then taken from the helper's
 * DataAlarmLinkageInfo property.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class AlarmLinkageInfo : IAlarmLinkageInfo, ICommand, IDisposable
	{
		private SqlAlarmLinkageInfo _sqlAlarmLinkageInfo;

		public AlarmLinkageInfo()
		{
			_sqlAlarmLinkageInfo = new SqlAlarmLinkageInfo();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _sqlAlarmLinkageInfo != null)
			{
				_sqlAlarmLinkageInfo.Dispose();
				_sqlAlarmLinkageInfo = null;
			}
		}

		public int GetAlarmLinkageList(out Collection<AlarmLinkageModel> alInfoData)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCameraList(CameraModel)");
			alInfoData = null;
			SQLiteDBConnection.ExecTransCommand(_sqlAlarmLinkageInfo.GetAlarmLinkageInfoExecTrans, 0, 1000);
			// The Collection constructor wraps the helper's list rather than copying it. Each
			// query builds a fresh list, so a result handed out earlier is not changed by a later
			// call.
			alInfoData = new Collection<AlarmLinkageModel>(_sqlAlarmLinkageInfo.DataAlarmLinkageInfo);
			if (alInfoData.Count == 0)
			{
				return 1;
			}
			return 0;
		}
	}
}
