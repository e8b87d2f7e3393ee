/*
 * Loads, for one target ID, its child hierarchy nodes and the cameras assigned to it from a SQLite
 * database into two lists exposed as properties. A caller sets TargetID, calls GetHierarchy with a
 * connection wrapper, then reads HierarchySetting and HierarchyCamera. GetHierarchy hands the ID
 * to two private readers; each sets the parameter on a command built once in InitializeComponent,
 * runs it through the wrapper and maps every row into a model. The commands are fields shared by
 * all calls on one instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class SqlHierarchyInfo : Component
	{
		#region 内部変数

        /// <summary>
        /// Serves two roles: the parent ID filter for setting rows and the hierarchy ID filter for
        /// camera rows.
        /// </summary>
        private int _targetID;
        /// <summary>
        /// Null until GetHierarchy first runs, then replaced by a new list on each call, empty when
        /// no rows match.
        /// </summary>
        private List<HierarchySettingModel> _hierarList;
        private List<HierarchyCameraModel> _hieCamList;
        private int _dataConfirmation;
		#endregion

		#region constructor
		public SqlHierarchyInfo()
		{
			// この呼び出しはデザイナーで必要です。
			InitializeComponent();
		}



		public SqlHierarchyInfo(System.ComponentModel.IContainer container)
		{
			///
			/// これは、Windows.Forms クラス コンポジション デザイナで
			/// 必要です。
			///
			container.Add(this);


			// この呼び出しはデザイナーで必要です。
			InitializeComponent();

		}
		#endregion

		#region プロパティの定義

		public int TargetID
		{
			get { return _targetID; }
			set {  _targetID = value; }
		}

        public List<HierarchySettingModel> HierarchySetting
        {
            get { return _hierarList; }
            set { _hierarList = value; }
        }

        public List<HierarchyCameraModel> HierarchyCamera
        {
            get { return _hieCamList; }
            set { _hieCamList = value; }
        }

        public int DataConfirmation
        {
            get { return _dataConfirmation; }
            set { _dataConfirmation = value; }
        }

		#endregion

    
        /// <summary>
        /// Throws before any query when dbConnect is null, leaving both lists as they were. If the
        /// camera query fails, _hierarList has already been replaced while _hieCamList keeps its
        /// old value.
        /// </summary>
        public void GetHierarchy(SQLiteDBConnection dbConnect)
		{
			APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHierarchyInfo.GetHierarchy()");

			if (dbConnect == null)
			{
				throw new ArgumentNullException("dbConnect");
			}

            // Read once so both queries use the same ID.
            int targetID = _targetID;

            _hierarList = GetHierarchySetting(dbConnect, targetID);
            _hieCamList = GetHierarchyCamera(dbConnect, targetID);
		}

        /// <summary>
        /// グループDBの取得処理
        /// </summary>
        /// <returns></returns>
        private List<HierarchySettingModel> GetHierarchySetting(SQLiteDBConnection dbConnect, int hierarchyID)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHierarchyInfo.GetHierarchySetting()");

            System.Data.SQLite.SQLiteDataReader rdr = null;
            List<HierarchySettingModel> info = new List<HierarchySettingModel>();
            
            try
            {
                // Overwrites the value on the shared command, so the last call's ID stays bound
                // until the next call.
                SqlGetHierarchySetting.Parameters["@parentID"].Value = hierarchyID;
                rdr = dbConnect.ExecQuery(SqlGetHierarchySetting, 0, 1000);

                // With no rows the loop is skipped and an empty list, not null, is returned.
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        HierarchySettingModel data = new HierarchySettingModel();

                        // A DBNull in an integer column makes Convert.ToInt32 throw
                        // InvalidCastException, which ends the read after the finally block runs.
                        data.HierarchyID = Convert.ToInt32(rdr["HIERARCHY_ID"], null);
                        data.ParentID = Convert.ToInt32(rdr["PARENT_HIERARCHY_ID"], null);
                        data.ListOfOrder = Convert.ToInt32(rdr["LIST_OF_ORDER"], null);
                        // A DBNull name becomes an empty string rather than an exception.
                        data.NodeName = Convert.ToString(rdr["NODE_NAME"], null);
                        info.Add(data);
                    }
                }
            }
            finally
            {
                // Runs even when mapping throws, so the reader is always closed once ExecQuery has
                // returned it.
                if (rdr != null)
                {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }

            return info;
        }

        /// <summary>
        /// グループDBの取得処理
        /// </summary>
        /// <returns></returns>
        private List<HierarchyCameraModel> GetHierarchyCamera(SQLiteDBConnection dbConnect, int hierarchyID)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlHierarchyInfo.GetHierarchyCamera()");

            System.Data.SQLite.SQLiteDataReader rdr = null;
            List<HierarchyCameraModel> info = new List<HierarchyCameraModel>();

            try
            {
                // Same pattern as GetHierarchySetting, but binds the ID as the node whose cameras
                // are listed.
                SqlGetHierarchyCamera.Parameters["@hierarchyID"].Value = hierarchyID;
                rdr = dbConnect.ExecQuery(SqlGetHierarchyCamera, 0, 1000);

                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        HierarchyCameraModel data = new HierarchyCameraModel();

                        data.HierarchyID = Convert.ToInt32(rdr["HIERARCHY_ID"], null);
                        data.CameraID = Convert.ToInt32(rdr["CAMERA_ID"], null);
                        data.ListOfOrder = Convert.ToInt32(rdr["LIST_OF_ORDER"], null);
                        info.Add(data);
                    }
                }
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }

            return info;
        }
        #region IDisposable メンバ

        /// <summary>
        /// Disposes designer components first, then the base component, then the connection and the
        /// settings command, each only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
            if (disposing && sqlConnection != null)
            {
                sqlConnection.Dispose();
            }
            if (disposing && SqlGetHierarchySetting != null)
            {
                SqlGetHierarchySetting.Dispose();
            }
        }
        #endregion

        #region VS自動書出しソースコード

        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand SqlGetHierarchySetting;
        private System.Data.SQLite.SQLiteCommand SqlGetHierarchyCamera;

        /// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		

			/// <summary>
			/// Both queries sort by LIST_OF_ORDER, so each list comes back in display order, for
			/// example orders 1, 2, 3 regardless of insertion order.
			/// </summary>
			private void InitializeComponent()
		{
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.SqlGetHierarchySetting = new System.Data.SQLite.SQLiteCommand();
            this.SqlGetHierarchyCamera = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = @"Data Source=(local)\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // SqlGetHierarchySetting
            // 
            this.SqlGetHierarchySetting.CommandText = "SELECT            HIERARCHY_ID, PARENT_HIERARCHY_ID, LIST_OF_ORDER, NODE_NAME\r\nFROM              T_MHIERARCHY_SETTING\r\nWHERE             (PARENT_HIERARCHY_ID = @parentID)\r\nORDER BY       LIST_OF_ORDER";
            this.SqlGetHierarchySetting.Connection = this.sqlConnection;
            this.SqlGetHierarchySetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@parentID", System.Data.DbType.Int32, 4, "PARENT_HIERARCHY_ID")});
            // 
            // SqlGetHierarchyCamera
            // 
            this.SqlGetHierarchyCamera.CommandText = "SELECT            CAMERA_ID, HIERARCHY_ID, LIST_OF_ORDER\r\nFROM              T_MHIERARCHY_CAMERA\r\nWHERE             (HIERARCHY_ID = @hierarchyID)\r\nORDER BY       LIST_OF_ORDER";
            this.SqlGetHierarchyCamera.Connection = this.sqlConnection;
            this.SqlGetHierarchyCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@hierarchyID", System.Data.DbType.Int32, 4, "HIERARCHY_ID")});
            
		}		
		#endregion

	}
}
