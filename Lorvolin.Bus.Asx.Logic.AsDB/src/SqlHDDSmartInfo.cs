/*
 * Stores, prunes and searches hard-disk SMART rows in the T_MHDD_SMART_INFO SQLite table. Callers
 * set state through properties first and then call one method with an open connection:
 * HDDSmartInfoDataList before SetHDDSmartInfoDataList, ExpirationTime before
 * DeleteExpiredHDDSmartInfo, and EquipmentIDList plus optional TargetHDD, StartDate and EndDate
 * before GetHDDSmartInfoMatchesTheSearchConditions. The insert and delete commands are built once
 * in InitializeComponent and reused with fresh parameter values on each call, while the search
 * builds a new command every time. The search writes its rows back into HDDSmartInfoDataList, the
 * same list the insert reads from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.ComponentModel;
using System.Text;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class SqlHDDSmartInfo : System.ComponentModel.Component
	{
		/// <summary>
		/// Exposed through Result; no method in this class reads or writes it.
		/// </summary>
		private int _result = 0;
		private List<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel> _hddSmartInfoDataList = null;
		/// <summary>
		/// MinValue marks the cutoff as unset, and DeleteExpiredHDDSmartInfo refuses to run until a
		/// caller assigns a real value.
		/// </summary>
		private DateTime _expirationTime = DateTime.MinValue;
		private System.ComponentModel.IContainer components;
		private SQLiteCommand sqlSetHDDSmartInfoDataList;
		private SQLiteCommand sqlDeleteExpiredHDDSmartInfo;
		private List<int> _equipmentIDList = null;
		/// <summary>
		/// Left unset, this holds the enum's zero value; only TargetHDDType.All skips the item-name
		/// filter in the search.
		/// </summary>
		private TargetHDDType _targetHDD;
		/// <summary>
		/// The date filter applies only when both StartDate and EndDate are non-null, so setting
		/// just one has no effect on the search.
		/// </summary>
		private DateTime? _startDate = null;
		private DateTime? _endDate = null;

		public int Result
		{
			get
			{
				return _result;
			}
			set
			{
				_result = value;
			}
		}

		public List<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel> HDDSmartInfoDataList
		{
			get
			{
				return _hddSmartInfoDataList;
			}
			set
			{
				_hddSmartInfoDataList = value;
			}
		}

		public DateTime ExpirationTime
		{
			get { return _expirationTime; }
			set { _expirationTime = value; }
		}

		/// <summary>
		/// Write-only search input; if it is still null when the search runs, the search throws
		/// ArgumentNullException.
		/// </summary>
		public List<int> EquipmentIDList
		{
			set{ _equipmentIDList = value;}
		}

		public TargetHDDType TargetHDD
		{
			set{ _targetHDD = value;}
		}

		public DateTime? StartDate
		{
			set{ _startDate = value;}
		}

		public DateTime? EndDate
		{
			set{ _endDate = value;}
		}

		public SqlHDDSmartInfo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Inserts one row per list entry by rebinding the parameters of the same prepared command
		/// and executing it, so rows go in list order. An empty list executes nothing, and an
		/// exception stops the loop at the entry that failed.
		/// </summary>
		public void SetHDDSmartInfoDataList(SQLiteDBConnection connection)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHDDSmartInfo.SetHDDSmartInfoDataList()");
			
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			
			if (_hddSmartInfoDataList == null)
			{
				throw new ArgumentNullException("_hddSmartInfoDataList = null");		
			}

			foreach(Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel info in _hddSmartInfoDataList)
			{
				// Each key here must match a parameter name registered in InitializeComponent, or
				// the indexer lookup fails for that entry.
				this.sqlSetHDDSmartInfoDataList.Parameters["@equipmentId"].Value	= info.EquipmentID;
				this.sqlSetHDDSmartInfoDataList.Parameters["@itemName"].Value		= info.ItemName;
				this.sqlSetHDDSmartInfoDataList.Parameters["@modelName"].Value		= info.ModelName;
				this.sqlSetHDDSmartInfoDataList.Parameters["@raidErrorCount"].Value	= info.RaidErrorCount;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id1"].Value			= info.ID1;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id3"].Value			= info.ID3;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id4"].Value			= info.ID4;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id5"].Value			= info.ID5;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id7"].Value			= info.ID7;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id9"].Value			= info.ID9;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id10"].Value			= info.ID10;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id11"].Value			= info.ID11;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id12"].Value			= info.ID12;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id13"].Value			= info.ID13;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id184"].Value			= info.ID184;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id187"].Value			= info.ID187;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id188"].Value			= info.ID188;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id192"].Value			= info.ID192;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id193"].Value			= info.ID193;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id194"].Value			= info.ID194;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id195"].Value			= info.ID195;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id196"].Value			= info.ID196;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id197"].Value			= info.ID197;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id198"].Value			= info.ID198;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id199"].Value			= info.ID199;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id200"].Value			= info.ID200;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id202"].Value			= info.ID202;
				this.sqlSetHDDSmartInfoDataList.Parameters["@id220"].Value			= info.ID220;
				this.sqlSetHDDSmartInfoDataList.Parameters["@otherIdInfo"].Value	= info.OtherIdInfo;
				this.sqlSetHDDSmartInfoDataList.Parameters["@getInfoResult"].Value	= info.GetInfoResult;
				this.sqlSetHDDSmartInfoDataList.Parameters["@getInfoTime"].Value	= info.GetInfoTime;

				connection.ExecCommand(this.sqlSetHDDSmartInfoDataList, 0, 1000);
			}
		}

		public void DeleteExpiredHDDSmartInfo(SQLiteDBConnection connection)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHDDSmartInfo.DeleteExpiredHDDSmartInfo()");
			
			if (connection == null)
			{
				throw new ArgumentNullException("connection");          
			}

			if (_expirationTime == DateTime.MinValue)
			{
				throw new ArgumentNullException("_expirationTime = DateTime.MinValue");		
			}

			// The cutoff is bound as a string in the sortable "s" pattern (year-month-day, a 'T',
			// then hours:minutes:seconds, with no fractional seconds). Rows whose GET_INFO_TIME
			// compares below that string are deleted.
			this.sqlDeleteExpiredHDDSmartInfo.Parameters["@getInfoTime"].Value = Convert.ToDateTime(_expirationTime).ToString("s");

			connection.ExecCommand(this.sqlDeleteExpiredHDDSmartInfo, 0, 1000);
		}

		/// <summary>
		/// Builds the SELECT text from the stored filters, runs it, and replaces
		/// HDDSmartInfoDataList with one model per returned row. Equipment IDs and the HDD type go
		/// directly into the SQL text, while the date range is passed as parameters.
		/// </summary>
		public void GetHDDSmartInfoMatchesTheSearchConditions(SQLiteDBConnection connection)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHDDSmartInfo.GetHDDSmartInfoMatchesTheSearchConditions()");
			
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			
			if (_equipmentIDList == null)
			{
				throw new ArgumentNullException("_equipmentIDList");
			}
			
			using (SQLiteCommand cmd = new SQLiteCommand())
			{
				StringBuilder builder = new StringBuilder();

				builder.Append("SELECT * FROM T_MHDD_SMART_INFO WHERE EQUIPMENT_ID IN (");
				
				// IDs are written as integers followed by commas. For the list {3, 7}, the loop
				// yields "IN (3,7," and the trailing comma is trimmed below, giving "IN (3,7)".
				foreach(int equipmentID in _equipmentIDList)
				{
					builder.Append(equipmentID.ToString() + ",");
				}
				
				// The check keeps an empty ID list from losing its opening parenthesis, because in
				// that case no comma was ever appended.
				if( builder.ToString().EndsWith(",") )
				{
					builder.Remove(builder.Length-1,1);
				}

				builder.Append(")");
				
				// Any value other than All becomes a prefix match on ITEM_NAME using the enum
				// member's name. A member named X therefore matches every item name that starts
				// with X.
				if( _targetHDD != TargetHDDType.All )
				{
					builder.Append(" AND ITEM_NAME ");
					builder.Append(string.Format("LIKE '{0}%'",_targetHDD.ToString()));
				}
				
				if(_startDate != null && _endDate != null)
				{
					// Both dates are bound as DateTime parameters, and the range includes both of
					// its end points.
					cmd.Parameters.Add("@selectStartPeliod",DbType.DateTime).Value = _startDate;
					cmd.Parameters.Add("@selectEndPeriod",  DbType.DateTime).Value = _endDate;
			
					builder.Append("AND GET_INFO_TIME >= @selectStartPeliod AND GET_INFO_TIME <= @selectEndPeriod");
				}
				
				cmd.CommandText = builder.ToString();

				System.Data.SQLite.SQLiteDataReader reader = null;

				try
				{
					reader = connection.ExecQuery(cmd, 0, 1000);

					// The list is replaced on every search, so when no rows match it is empty
					// rather than holding an earlier search or insert batch.
					// set the value into the Data Model
					_hddSmartInfoDataList = new List<Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel>();
					// Columns are converted with Convert. A database NULL in an integer or date
					// column therefore throws while the row is being built, and a NULL string
					// column becomes an empty string.
					if (reader.HasRows == true)
					{
						
						while (reader.Read())
						{
							Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel infoDataModel = new Logic.DataModel.OperationDataModel.HDDSmartInfoDataModel()
							{
								EquipmentID		= Convert.ToInt32(reader["EQUIPMENT_ID"]),
								ItemName		= Convert.ToString(reader["ITEM_NAME"]),
								ModelName		= Convert.ToString(reader["MODEL_NAME"]),
								RaidErrorCount	= Convert.ToInt32(reader["RAID_ERROR_COUNT"]),
								ID1				= Convert.ToInt32(reader["ID_1"]),
								ID3				= Convert.ToInt32(reader["ID_3"]),
								ID4				= Convert.ToInt32(reader["ID_4"]),
								ID5				= Convert.ToInt32(reader["ID_5"]),
								ID7				= Convert.ToInt32(reader["ID_7"]),
								ID9				= Convert.ToInt32(reader["ID_9"]),
								ID10			= Convert.ToInt32(reader["ID_10"]),
								ID11			= Convert.ToInt32(reader["ID_11"]),
								ID12			= Convert.ToInt32(reader["ID_12"]),
								ID13			= Convert.ToInt32(reader["ID_13"]),
								ID184			= Convert.ToInt32(reader["ID_184"]),
								ID187			= Convert.ToInt32(reader["ID_187"]),
								ID188			= Convert.ToInt32(reader["ID_188"]),
								ID192			= Convert.ToInt32(reader["ID_192"]),
								ID193			= Convert.ToInt32(reader["ID_193"]),
								ID194			= Convert.ToInt32(reader["ID_194"]),
								ID195			= Convert.ToInt32(reader["ID_195"]),
								ID196			= Convert.ToInt32(reader["ID_196"]),
								ID197			= Convert.ToInt32(reader["ID_197"]),
								ID198			= Convert.ToInt32(reader["ID_198"]),
								ID199			= Convert.ToInt32(reader["ID_199"]),
								ID200			= Convert.ToInt32(reader["ID_200"]),
								ID202			= Convert.ToInt32(reader["ID_202"]),
								ID220			= Convert.ToInt32(reader["ID_220"]),
								OtherIdInfo		= Convert.ToString(reader["OTHER_ID_INFO"]),
								GetInfoResult	= Convert.ToInt32(reader["GET_INFO_RESULT"]),
								GetInfoTime     = Convert.ToDateTime(reader["GET_INFO_TIME"]),
							};
							
							//set data
							 _hddSmartInfoDataList.Add(infoDataModel);
						}
					}
				}
				catch (Exception ex)
				{
					// The failure is logged under the SQLTRACE category and then rethrown
					// unchanged. If ExecQuery itself failed, the list still holds its earlier
					// contents; if a row conversion failed, the list holds the rows added before
					// that point.
					APLog.Print("SQLTRACE", APLog.LogLevel.ERROR,ex.ToString());
					throw;
				}
				finally
				{
					// reader stays null when ExecQuery throws, so the close is guarded.
					if (reader != null)
					{
						reader.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// The two reusable commands are disposed and cleared only inside the components check.
		/// InitializeComponent always assigns components, so an instance built by the constructor
		/// releases both commands here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();

					if(sqlSetHDDSmartInfoDataList != null)
					{
						this.sqlSetHDDSmartInfoDataList.Dispose();
						sqlSetHDDSmartInfoDataList = null;
					}
					
					if(this.sqlDeleteExpiredHDDSmartInfo != null)
					{
						this.sqlDeleteExpiredHDDSmartInfo.Dispose();
						sqlDeleteExpiredHDDSmartInfo= null;
					}
				}
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the reusable insert and delete commands, giving each parameter its DbType, size
		/// and source column. Only CommandText and the parameter values change their behaviour; the
		/// search command is built elsewhere, per call.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlHDDSmartInfo));

			this.sqlSetHDDSmartInfoDataList = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteExpiredHDDSmartInfo = new System.Data.SQLite.SQLiteCommand();

			this.sqlSetHDDSmartInfoDataList.CommandText                                    = "INSERT INTO T_MHDD_SMART_INFO (EQUIPMENT_ID, ITEM_NAME, MODEL_NAME, RAID_ERROR_COUNT, ID_1, ID_3, ID_4, ID_5, ID_7, ID_9, ID_10, ID_11, ID_12, ID_13, ID_184, ID_187, ID_188, ID_192, ID_193, ID_194, ID_195, ID_196, ID_197, ID_198, ID_199, ID_200, ID_202, ID_220, OTHER_ID_INFO, GET_INFO_RESULT, GET_INFO_TIME) VALUES(@equipmentId, @itemName, @modelName, @raidErrorCount, @id1, @id3, @id4, @id5, @id7, @id9, @id10, @id11, @id12, @id13, @id184, @id187, @id188, @id192, @id193, @id194, @id195, @id196, @id197, @id198, @id199, @id200, @id202, @id220, @otherIdInfo, @getInfoResult, @getInfoTime)";
			this.sqlDeleteExpiredHDDSmartInfo.CommandText                                  = "DELETE FROM T_MHDD_SMART_INFO WHERE GET_INFO_TIME < @getInfoTime";
		
			this.sqlSetHDDSmartInfoDataList.Parameters.AddRange(new SQLiteParameter[] {
					new SQLiteParameter("@equipmentId", DbType.Int32, 4, "EQUIPMENT_ID"),
					new SQLiteParameter("@itemName", DbType.String, 10, "ITEM_NAME"),
					new SQLiteParameter("@modelName", DbType.String, 20, "MODEL_NAME"),
					new SQLiteParameter("@raidErrorCount", DbType.Int32, 4, "RAID_ERROR_COUNT"),
					new SQLiteParameter("@id1", DbType.Int32, 4, "ID_1"),
					new SQLiteParameter("@id3", DbType.Int32, 4, "ID_3"),
					new SQLiteParameter("@id4", DbType.Int32, 4, "ID_4"),
					new SQLiteParameter("@id5", DbType.Int32, 4, "ID_5"),
					new SQLiteParameter("@id7", DbType.Int32, 4, "ID_7"),
					new SQLiteParameter("@id9", DbType.Int32, 4, "ID_9"),
					new SQLiteParameter("@id10", DbType.Int32, 4, "ID_10"),
					new SQLiteParameter("@id11", DbType.Int32, 4, "ID_11"),
					new SQLiteParameter("@id12", DbType.Int32, 4, "ID_12"),
					new SQLiteParameter("@id13", DbType.Int32, 4, "ID_13"),
					new SQLiteParameter("@id184", DbType.Int32, 4, "ID_184"),
					new SQLiteParameter("@id187", DbType.Int32, 4, "ID_187"),
					new SQLiteParameter("@id188", DbType.Int32, 4, "ID_188"),
					new SQLiteParameter("@id192", DbType.Int32, 4, "ID_192"),
					new SQLiteParameter("@id193", DbType.Int32, 4, "ID_193"),
					new SQLiteParameter("@id194", DbType.Int32, 4, "ID_194"),
					new SQLiteParameter("@id195", DbType.Int32, 4, "ID_195"),
					new SQLiteParameter("@id196", DbType.Int32, 4, "ID_196"),
					new SQLiteParameter("@id197", DbType.Int32, 4, "ID_197"),
					new SQLiteParameter("@id198", DbType.Int32, 4, "ID_198"),
					new SQLiteParameter("@id199", DbType.Int32, 4, "ID_199"),
					new SQLiteParameter("@id200", DbType.Int32, 4, "ID_200"),
					new SQLiteParameter("@id202", DbType.Int32, 4, "ID_202"),
					new SQLiteParameter("@id220", DbType.Int32, 4, "ID_220"),
					new SQLiteParameter("@otherIdInfo", DbType.String, 30, "OTHER_ID_INFO"),
					new SQLiteParameter("@getInfoResult", DbType.Byte, 1, "GET_INFO_RESULT"),
					new SQLiteParameter("@getInfoTime", DbType.DateTime, 8, "GET_INFO_TIME")});

			this.sqlDeleteExpiredHDDSmartInfo.Parameters.AddRange(new SQLiteParameter[] {
					new SQLiteParameter("@getInfoTime", DbType.DateTime, 8, "GET_INFO_TIME")});
		}
	}
}
