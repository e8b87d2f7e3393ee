/*
 * Holds the SQLite commands and result buffers for camera rows from T_MFMSERVER_CAMERA and
 * category settings from T_MCATEGORY_SETTING. Both query methods are callbacks that receive an
 * SQLiteDBConnection, run a query and store the rows in fields. Callers read those fields through
 * DataFMSCamInfo, CategoryList and ColorList once the callback returns. The camera query relies on
 * EquipmentID being set first, and the category query fills two lists keyed by the same category
 * id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class SqlFMServerCameraInfo : Component
	{
		private int _equipmentID;

		private Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> _dataFMSCamInfo;

		private SortedList<int, string> _categoryList;

		private SortedList<int, int[]> _colorList;

		private SQLiteCommand sqlGetFMserverCameraInfo;

		private SQLiteConnection sqlConnection1;

		private SQLiteCommand sqlGetCategoryInfo;

		public int EquipmentID
		{
			set
			{
				_equipmentID = value;
			}
		}

		public Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> DataFMSCamInfo => _dataFMSCamInfo;

		public SortedList<int, string> CategoryList => _categoryList;

		public SortedList<int, int[]> ColorList => _colorList;

		public SqlFMServerCameraInfo()
		{
			InitializeComponent();
		}

		public void GetCameraInfoExecTrans(SQLiteDBConnection dbConnect)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "SqlCamera.GetCameraInfoExecTrans()");
			string targetSql = "";
			StringBuilder sqlCommandText = new StringBuilder();
			_dataFMSCamInfo = new Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO>();
			_dataFMSCamInfo.Clear();
			SQLiteCommand command = sqlGetFMserverCameraInfo;
			// The same command object is reused on every run, so its parameters are cleared first;
			// otherwise a stale @equipmentId would stay attached.
			command.Parameters.Clear();
			sqlCommandText.Append(" SELECT ");
			sqlCommandText.Append("CAMERA_ID, CHANNEL_ID, GUID ");
			sqlCommandText.Append("FROM T_MFMSERVER_CAMERA ");
			// For example, EquipmentID 5 gives " SELECT CAMERA_ID, CHANNEL_ID, GUID FROM
			// T_MFMSERVER_CAMERA  WHERE EQUIPMENT_ID = @equipmentId ORDER BY
			// EQUIPMENT_ID,CHANNEL_ID" with the parameter bound to 5. EquipmentID 0 leaves out the
			// WHERE part.
			if (_equipmentID != 0)
			{
				command.Parameters.Add("@equipmentId", DbType.Int32).Value = _equipmentID;
				SetSQLConditionPhrase(ref targetSql);
				sqlCommandText.Append(targetSql);
				sqlCommandText.Append("EQUIPMENT_ID = @equipmentId");
			}
			sqlCommandText.Append(" ORDER BY EQUIPMENT_ID,CHANNEL_ID");
			command.CommandText = sqlCommandText.ToString();
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}
			SQLiteDataReader reader = dbConnect.ExecQuery(command, 0, 1000);
			try
			{
				while (reader.Read())
				{
					FMServerCameraInfoModel.FMSERVER_CAMERA_INFO cameraInfo = default(FMServerCameraInfoModel.FMSERVER_CAMERA_INFO);
					cameraInfo.CameraID = Convert.ToInt32(reader["CAMERA_ID"], null);
					cameraInfo.ChannelID = Convert.ToInt32(reader["CHANNEL_ID"], null);
					cameraInfo.GUID = Convert.ToString(reader["GUID"], null);
					_dataFMSCamInfo.Add(cameraInfo);
				}
			}
			catch
			{
			}
			finally
			{
				reader.Close();
			}
		}

		public void GetCategoryInfo(SQLiteDBConnection dbConnect)
		{
			APLog.Print("TRACE", APLog.LogLevel.Info, "SqlExDeviceSetting.GetCategoryInfo()");
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}
			SQLiteDataReader reader = null;
			try
			{
				reader = dbConnect.ExecQuery(sqlGetCategoryInfo, 0, 1000);
				_categoryList = new SortedList<int, string>();
				_colorList = new SortedList<int, int[]>();
				// Both lists are created before the HasRows check, so an empty table leaves them
				// empty rather than null.
				if (reader.HasRows)
				{
					while (reader.Read())
					{
						int categoryId = Convert.ToInt32(reader["CATEGORY_ID"], null);
						string value = Convert.ToString(reader["CATEGORY_NAME"], null);
						int red = Convert.ToInt32(reader["CATEGORY_COLOR_R"], null);
						int green = Convert.ToInt32(reader["CATEGORY_COLOR_G"], null);
						int blue = Convert.ToInt32(reader["CATEGORY_COLOR_B"], null);
						// SortedList.Add throws on a duplicate key, so two rows with the same
						// CATEGORY_ID end the read with an exception. Each color entry is a
						// three-element array in red, green, blue order.
						_categoryList.Add(categoryId, value);
						_colorList.Add(categoryId, new int[3]
						{
							red,
							green,
							blue
						});
					}
				}
			}
			finally
			{
				// reader is still null if ExecQuery itself threw, which is why the close is
				// null-conditional.
				reader?.Close();
			}
		}

		private static void SetSQLConditionPhrase(ref string targetSql)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "SqlCamera.SetSQLConditionPhrase()");
			// An empty targetSql, meaning the first condition, gives " WHERE "; anything else
			// gives " AND ". The only caller passes an empty string, so it always gets " WHERE ".
			if (targetSql.Length == 0)
			{
				targetSql = " WHERE ";
			}
			else
			{
				targetSql = " AND ";
			}
		}

		private void InitializeComponent()
		{
			sqlGetFMserverCameraInfo = new SQLiteCommand();
			sqlConnection1 = new SQLiteConnection();
			sqlGetCategoryInfo = new SQLiteCommand();
			sqlGetFMserverCameraInfo.CommandText = "SELECT            \r\nFROM              ";
			sqlGetFMserverCameraInfo.Connection = sqlConnection1;
			sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
			sqlGetCategoryInfo.CommandText = "SELECT            CATEGORY_ID, CATEGORY_NAME, CATEGORY_COLOR_R, CATEGORY_COLOR_G, CATEGORY_COLOR_B\r\nFROM              T_MCATEGORY_SETTING";
			sqlGetCategoryInfo.Connection = sqlConnection1;
		}
	}
}
