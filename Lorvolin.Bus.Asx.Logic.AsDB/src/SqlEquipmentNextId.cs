/*
 * Allocates the next unique equipment ID and reports it through the Property model.
 * EquipmentNextIdExecTrans reads max(UNIQUE_ID)+1 from T_MCAM_EQUIP_UNIQUE_ID, then inserts that
 * ID together with Property.SetTableNumber. The allocated ID and a result code of 0 or -1 are
 * written back to Property.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;


// Code Conversion Date : 2017/10/02
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// SqlEquipmentNextId
	/// </summary>
	public class SqlEquipmentNextId : Component
	{
		/// <summary>
		/// Created on first read through Property, so callers may set SetTableNumber without
		/// assigning a model first.
		/// </summary>
		private UniqueEquipmentIdModel _dataParam = null;
		private SQLiteCommand sqlEquipNextIdCommand;

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlEquipmentNextId"/> class.
		/// 
		/// SqlEquipmentNextId コンストラクタ
		/// </summary>
		public SqlEquipmentNextId()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the property.
        /// 
        /// プロパティ
        /// </summary>
        /// <value>
        /// The property.
        /// </value>
        public UniqueEquipmentIdModel Property
		{
			get
			{
				if (_dataParam == null)
				{
					_dataParam = new UniqueEquipmentIdModel();
				}
				return _dataParam;
			}
			set
			{
				_dataParam = value;
			}
		}

		/// <summary>
		/// Unique idの実行
		/// 
		/// equipments the next id exec trans.
		/// </summary>
		/// <param name="connection">The connection.</param>
		public void EquipmentNextIdExecTrans(SQLiteDBConnection connection)
		{
			APLog.Print( "AsDB", APLog.LogLevel.Debug, "SqlEquipmentNextId.EquipmentNextIdExecTrans()" ) ;

			SQLiteCommand cmd = sqlEquipNextIdCommand;

                        if (connection != null)
                        {
                                SQLiteDataReader sqlDr = connection.ExecQuery(cmd, 0, 1000);

                                // This default of 1 is used when the query returns no row or
                                // returns NULL. The query returns NULL when the table is empty.
                                // With existing IDs 1 to 7, the query returns 8.
                                Int32 item = 1;
                                while (sqlDr.Read())
                                {
                                        if (sqlDr.IsDBNull(0) == true)
                                        {
                                                item = 1;
                                                break;
                                        }

                                        // Only the first row is read; the break leaves the loop
                                        // after it.
                                        item = sqlDr.GetInt32(0);
                                        break;
                                }

                                sqlDr.Close();

                                SQLiteCommand newItemCmd = new SQLiteCommand();

                                newItemCmd.CommandText = "INSERT INTO T_MCAM_EQUIP_UNIQUE_ID (UNIQUE_ID,USE_TABLE_NUM) VALUES (@uniqueId,@useTableNum);";
                                newItemCmd.Parameters.AddWithValue("@uniqueId", item);
                                newItemCmd.Parameters.AddWithValue("@useTableNum", Property.SetTableNumber);
                                // Any non-negative count from ExecCommand is taken as success, and
                                // the allocated ID is then published.
                                if (connection.ExecCommand(newItemCmd, 0, 1000) >= 0)
                                {
                                        Property.EquipmentId = item;
                                        Property.Result = 0;
                                }

                                else
                                {
                                        Property.EquipmentId = -1;
                                        Property.Result = -1;
                                }
                        }

                        else
                        {
                                // A null connection reports failure through Property instead of
                                // throwing.
                                Property.EquipmentId = -1;
                                Property.Result = -1;
                        }

                }

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlEquipmentNextId"/> class and adds it to the container.
		/// </summary>
		public SqlEquipmentNextId(IContainer container)
		{
			// Adding the component to the container lets the container dispose it along with its
			// other components.
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}

			container.Add(this);
			InitializeComponent();

		}

		/// <summary>
		/// Only the select command is prepared here; the insert command is built fresh on each
		/// call.
		/// </summary>
		private void InitializeComponent()
		{
			this.sqlEquipNextIdCommand = new SQLiteCommand();
			//
			// sqlEquipNextIdCommand
			//
			this.sqlEquipNextIdCommand.CommandText = "SELECT max(UNIQUE_ID)+1 FROM T_MCAM_EQUIP_UNIQUE_ID;";
		}

	}
}
