/*
 * Runs a count query for one equipment ID and an add command for that ID, using two SQLite
 * commands whose SQL text is loaded from the component's resources. A caller sets EquipId, then
 * calls CheckHttpDlEquip to fill IsHttpDlEquip from the EQUIPMENT_COUNT column, or calls SetEquip
 * to run the add command. Both commands are created once and reused, and only @equipmentId is
 * rebound on each call.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class SqlHttpDlEquip : System.ComponentModel.Component
	{
		HttpDlEquipDataModel _dataParamHttpDlEquipDataModel = null;
		
		
		bool _isHttpDlEquip = false;
		/// <summary>
		/// Stays 0 until EquipId is set; both public methods use whatever value is current at the
		/// time of the call.
		/// </summary>
		int _equipId = 0;

		private System.ComponentModel.IContainer components;

		private System.Data.SQLite.SQLiteCommand sqlCheckEquipId;
		private System.Data.SQLite.SQLiteCommand sqlAddAllEquipId;

		public SqlHttpDlEquip()
		{
			InitializeComponent();
		}

		#region property
		/// <summary>
		/// Equipment data model, created on first access.
		/// </summary>
		public HttpDlEquipDataModel DataHttpDlEquipDataModel
		{
			get
			{
				if (_dataParamHttpDlEquipDataModel == null)
				{
					_dataParamHttpDlEquipDataModel = new HttpDlEquipDataModel();
				}
				
				return _dataParamHttpDlEquipDataModel;
			}

			set
			{
				_dataParamHttpDlEquipDataModel = value;
			}
		}
		public bool IsHttpDlEquip
		{
			get
			{
				return _isHttpDlEquip;
			}
			set
			{
				_isHttpDlEquip = value;
			}
		}

		public int EquipId
		{
			set
			{
				_equipId = value;
			}
		}
		#endregion

		#region method
	
		//public method.
		public void CheckHttpDlEquip(SQLiteDBConnection dbConnect)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHttpDlEquip.GetAllEquipId()");		
			
			try
			{
				SQLiteCommand cmd = sqlCheckEquipId;

				if (dbConnect == null)
				{
					throw new ArgumentNullException("dbConnect");          
				}
				
				// insert the object passed as an argument into the SQL statement to be executed.
				this.sqlCheckEquipId.Parameters["@equipmentId"].Value = _equipId;

				using (SQLiteDataReader reader = dbConnect.ExecQuery(cmd, 0, 1000))
				{
					try
					{
						// Only the first row is read. A count above zero sets IsHttpDlEquip to
						// true, and zero or less sets it to false. The using block disposes the
						// reader even when the conversion throws.
						reader.Read();

						if(Convert.ToInt32(reader["EQUIPMENT_COUNT"]) > 0)
						{
							IsHttpDlEquip = true;
						}
						else
						{
							IsHttpDlEquip	= false;
						}
					}
					catch
					{
						throw;
					}
				}
			}
			catch
			{
				throw;
			}	
		}

		public void SetEquip(SQLiteDBConnection dbConnect)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHttpDlEquip.SetEquipId()");
			
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");          
			}
			// write execution logic.
            AddEquip(dbConnect,_equipId);
		}
		
		#endregion

		/// <summary>
		/// add equipId to equip
		/// </summary>
		/// <param name="dbConnect"></param>
        private void AddEquip(SQLiteDBConnection dbConnect,int equipId)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHttpDlEquip.AddEquipId()");
					
			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");          
			}

			this.sqlAddAllEquipId.Parameters["@equipmentId"].Value	= equipId;
			
			dbConnect.ExecCommand(this.sqlAddAllEquipId, 0, 1000);							
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
		
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlHttpDlEquip));

			this.sqlCheckEquipId = new System.Data.SQLite.SQLiteCommand();
			this.sqlAddAllEquipId = new System.Data.SQLite.SQLiteCommand();
			// 
			// sqlCheckEquipId
			// 
			this.sqlCheckEquipId.CommandText = resources.GetString("sqlCheckEquipId.CommandText");
			this.sqlCheckEquipId.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@equipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
			// 
			// sqlAddAllEquipId
			// 
			this.sqlAddAllEquipId.CommandText = resources.GetString("sqlAddAllEquipId.CommandText");
			this.sqlAddAllEquipId.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@equipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
		}
	}
}
