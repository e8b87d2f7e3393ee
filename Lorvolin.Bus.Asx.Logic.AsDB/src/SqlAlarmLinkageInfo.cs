/*
 * Holds the SQLite command that reads the alarm linkage table, along with the rows it returned.
 * GetAlarmLinkageInfoExecTrans is passed as a callback and receives an SQLiteDBConnection. It
 * replaces the command text, runs the query through that connection and fills
 * DataAlarmLinkageInfo, which callers read after the callback returns.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class SqlAlarmLinkageInfo : Component
	{
		private Collection<AlarmLinkageModel> _dataAlarmLinkageInfo;

		private SQLiteCommand sqlGetFMserverCameraInfo;

		private SQLiteConnection sqlConnection1;

		public Collection<AlarmLinkageModel> DataAlarmLinkageInfo => _dataAlarmLinkageInfo;

		public SqlAlarmLinkageInfo()
		{
			InitializeComponent();
		}

		public void GetAlarmLinkageInfoExecTrans(SQLiteDBConnection dbConnect)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "SqlCamera.GetCameraInfoExecTrans()");
			StringBuilder sqlCommandText = new StringBuilder();
			// A new collection is built on each run, so a list handed out by an earlier run is
			// never appended to.
			_dataAlarmLinkageInfo = new Collection<AlarmLinkageModel>();
			_dataAlarmLinkageInfo.Clear();
			SQLiteCommand command = sqlGetFMserverCameraInfo;
			sqlCommandText.Append(" SELECT ");
			sqlCommandText.Append("ALARM_LINKAGE_ID, CAMERA_ID, ALARM_TYPE, GROUP_SEQ,IVMD_USER_DEFINED_ID ");
			sqlCommandText.Append("FROM T_MALARM_LINKAGE ");
			sqlCommandText.Append(" ORDER BY ALARM_LINKAGE_ID");
			command.CommandText = sqlCommandText.ToString();
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}
			SQLiteDataReader reader = dbConnect.ExecQuery(command, 0, 1000);
			try
			{
				// Each row becomes one model, in ALARM_LINKAGE_ID order. Convert.ToInt32 throws on
				// a value it cannot convert, such as DBNull, which leaves the collection holding
				// only the rows read so far.
				while (reader.Read())
				{
					AlarmLinkageModel alarmLinkageModel = new AlarmLinkageModel();
					alarmLinkageModel.AlarmLinkageID = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
					alarmLinkageModel.CameraID = Convert.ToInt32(reader["CAMERA_ID"], null);
					alarmLinkageModel.AlarmType = Convert.ToInt32(reader["ALARM_TYPE"], null);
					alarmLinkageModel.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"], null);
					alarmLinkageModel.IvmdUserDefinedId = Convert.ToInt32(reader["IVMD_USER_DEFINED_ID"], null);
					_dataAlarmLinkageInfo.Add(alarmLinkageModel);
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// The reader is closed whether the loop finishes or throws.
				reader.Close();
			}
		}

		private void InitializeComponent()
		{
			sqlGetFMserverCameraInfo = new SQLiteCommand();
			sqlConnection1 = new SQLiteConnection();
			sqlGetFMserverCameraInfo.CommandText = "SELECT            \r\nFROM              ";
			sqlGetFMserverCameraInfo.Connection = sqlConnection1;
			sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
		}
	}
}
