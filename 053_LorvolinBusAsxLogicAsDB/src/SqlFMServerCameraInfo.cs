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
	/// <summary>
	/// Holds the SQLite commands and the rows read by the last callback. Callers read the results
	/// through the properties after ExecTransCommand returns.
	/// </summary>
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
			StringBuilder stringBuilder = new StringBuilder();
			// A new collection is made per run so wrappers handed out earlier keep their rows.
			_dataFMSCamInfo = new Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO>();
			_dataFMSCamInfo.Clear();
			SQLiteCommand sQLiteCommand = sqlGetFMserverCameraInfo;
			sQLiteCommand.Parameters.Clear();
			stringBuilder.Append(" SELECT ");
			stringBuilder.Append("CAMERA_ID, CHANNEL_ID, GUID ");
			stringBuilder.Append("FROM T_MFMSERVER_CAMERA ");
			if (_equipmentID != 0)
			{
				sQLiteCommand.Parameters.Add("@equipmentId", DbType.Int32).Value = _equipmentID;
				// targetSql is still empty here, so this yields " WHERE ".
				SetSQLConditionPhrase(ref targetSql);
				stringBuilder.Append(targetSql);
				stringBuilder.Append("EQUIPMENT_ID = @equipmentId");
			}
			stringBuilder.Append(" ORDER BY EQUIPMENT_ID,CHANNEL_ID");
			sQLiteCommand.CommandText = stringBuilder.ToString();
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}
			SQLiteDataReader sQLiteDataReader = dbConnect.ExecQuery(sQLiteCommand, 0, 1000);
			try
			{
				while (sQLiteDataReader.Read())
				{
					FMServerCameraInfoModel.FMSERVER_CAMERA_INFO fMSERVER_CAMERA_INFO = default(FMServerCameraInfoModel.FMSERVER_CAMERA_INFO);
					fMSERVER_CAMERA_INFO.CameraID = Convert.ToInt32(sQLiteDataReader["CAMERA_ID"], null);
					fMSERVER_CAMERA_INFO.ChannelID = Convert.ToInt32(sQLiteDataReader["CHANNEL_ID"], null);
					fMSERVER_CAMERA_INFO.GUID = Convert.ToString(sQLiteDataReader["GUID"], null);
					_dataFMSCamInfo.Add(fMSERVER_CAMERA_INFO);
				}
			}
			catch
			{
			}
			finally
			{
				sQLiteDataReader.Close();
			}
		}

		/// <summary>
		/// Both lists are rebuilt on each run and filled under the same CATEGORY_ID key. A repeated
		/// CATEGORY_ID makes SortedList.Add throw ArgumentException.
		/// </summary>
		public void GetCategoryInfo(SQLiteDBConnection dbConnect)
		{
			APLog.Print("TRACE", APLog.LogLevel.Info, "SqlExDeviceSetting.GetCategoryInfo()");
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}
			SQLiteDataReader sQLiteDataReader = null;
			try
			{
				sQLiteDataReader = dbConnect.ExecQuery(sqlGetCategoryInfo, 0, 1000);
				_categoryList = new SortedList<int, string>();
				_colorList = new SortedList<int, int[]>();
				if (sQLiteDataReader.HasRows)
				{
					while (sQLiteDataReader.Read())
					{
						int categoryId = Convert.ToInt32(sQLiteDataReader["CATEGORY_ID"], null);
						string value = Convert.ToString(sQLiteDataReader["CATEGORY_NAME"], null);
						int red = Convert.ToInt32(sQLiteDataReader["CATEGORY_COLOR_R"], null);
						int green = Convert.ToInt32(sQLiteDataReader["CATEGORY_COLOR_G"], null);
						int blue = Convert.ToInt32(sQLiteDataReader["CATEGORY_COLOR_B"], null);
						_categoryList.Add(categoryId, value);
						// Colour components are stored in R, G, B order.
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
				sQLiteDataReader?.Close();
			}
		}

		/// <summary>
		/// The first condition gets " WHERE " and later ones get " AND ". The caller appends the
		/// phrase before each condition.
		/// </summary>
		private static void SetSQLConditionPhrase(ref string targetSql)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "SqlCamera.SetSQLConditionPhrase()");
			if (targetSql.Length == 0)
			{
				targetSql = " WHERE ";
			}
			else
			{
				targetSql = " AND ";
			}
		}

		/// <summary>
		/// The camera command's text set here is overwritten in GetCameraInfoExecTrans before every
		/// query.
		/// </summary>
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
