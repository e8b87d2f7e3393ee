/*
 * Writes and reads FM server camera and node rows in the equipment-setting SQLite database, and
 * releases the component's container on disposal. UpdateFMServerCamera rewrites the camera,
 * channel and node of the row keyed by the current equipment ID and a GUID. GetGuidUsage asks a
 * prepared usage-count query whether a GUID is already taken, and GetNextFMServerNodeID scans node
 * rows for the largest ID. Commands run through the passed SQLiteDBConnection, while the queries
 * rely on command fields kept by this class.
 */
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    internal partial class SqlEquipmentSetting : System.ComponentModel.Component
    {
        /// <summary>
        /// Builds a new UPDATE on every call, bound to sqlConnection1. The WHERE keys come from
        /// _equipmentId and fmsCamInfo.guid, so a GUID with no row under this equipment updates no
        /// row.
        /// </summary>
        internal void UpdateFMServerCamera(SQLiteDBConnection dbConnect, SqlEquipmentSetting.FMSERVER_CAM_INFO fmsCamInfo)
		{
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlEquipmentSetting.DeleteCameraUsage()");
            System.Data.SQLite.SQLiteCommand updateCommand = new System.Data.SQLite.SQLiteCommand();
            updateCommand.CommandText = "UPDATE          T_MFMSERVER_CAMERA\r\nSET                  CAMERA_ID = @CAMERA_ID, CHANNEL_ID = @CHANNEL_ID, NODE_ID = @NODE_ID\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID) AND (GUID = @GUID)";
            updateCommand.Connection = this.sqlConnection1;
            updateCommand.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[]
			{
				new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
				new System.Data.SQLite.SQLiteParameter("@CHANNEL_ID", System.Data.DbType.Int16, 2, "CHANNEL_ID"),
				new System.Data.SQLite.SQLiteParameter("@NODE_ID", System.Data.DbType.Int32, 4, "NODE_ID"),
				new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, 0, 0, "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
				new System.Data.SQLite.SQLiteParameter("@GUID", System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, false, 0, 0, "GUID", System.Data.DataRowVersion.Original, null)
			});
            System.Data.SQLite.SQLiteCommand[] commands = new System.Data.SQLite.SQLiteCommand[]
			{
				updateCommand
			};
            // The array holds one command, so the loop body runs exactly once.
            for (int i = 0; i < commands.Length; i++)
			{
				commands[i].Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
				commands[i].Parameters["@GUID"].Value = fmsCamInfo.guid;
				commands[i].Parameters["@CAMERA_ID"].Value = fmsCamInfo.cameraID;
				commands[i].Parameters["@CHANNEL_ID"].Value = fmsCamInfo.channel;
				commands[i].Parameters["@NODE_ID"].Value = fmsCamInfo.nodeID;
				// The using disposes the command right after it runs, so it is never reused by a
				// later call.
				using (System.Data.SQLite.SQLiteCommand commandToRun = commands[i])
				{
                    dbConnect.ExecCommand(commandToRun, 0, 1000);
				}
			}
		}
        /// <summary>
        /// Returns NG_DUPLICATE when USAGES is above zero and NORMAL when it is zero. It returns
        /// NG_UNEXPECTED if reading the row or converting USAGES throws.
        /// </summary>
        private RetValue GetGuidUsage(SQLiteDBConnection dbConnect, string guid)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetGuidUsage()");
            if (dbConnect == null)
            {
                throw new System.ArgumentNullException("dbConnect");
            }
            RetValue result = RetValue.NORMAL;
            // The command is a shared field, so each call overwrites the @GUID value left by the
            // previous one.
            this.sqlFMServerCameraGuidUsage.Parameters["@GUID"].Value = guid;
            using (SQLiteDataReader reader = dbConnect.ExecQuery(this.sqlFMServerCameraGuidUsage, 0, 1000))
            {
                try
                {
                    reader.Read();
                    if(Convert.ToInt32(reader["USAGES"]) > 0)
                    {
                        // Returning from inside try still runs finally, so the reader is closed
                        // before the using disposes it.
                        return RetValue.NG_DUPLICATE;
                    }
                }
                catch
                {
                    result = RetValue.NG_UNEXPECTED;
                }
                finally
                {
                    reader.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns one more than the largest FMSERVER_NODE_ID. For example, IDs 1, 4 and 2 give 5,
        /// and no rows give 1. Because the running maximum starts at 0, negative IDs still yield 1.
        /// </summary>
        private int GetNextFMServerNodeID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlAlarmLinkage.GetNextGroupLinkageSeqNum()");
            int result = 0;
            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }
                // The reader is not in a using block, so the finally below is what closes it,
                // including when a conversion throws.
                SQLiteDataReader reader = connection.ExecQuery(this.sqlGetFMServerNode, 0, 1000);
                try
                {
                    int maxNodeId = 0;
                    while (reader.Read())
                    {
                        int nodeId = Convert.ToInt32(reader["FMSERVER_NODE_ID"]);
                        if (maxNodeId < nodeId)
                        {
                            maxNodeId = nodeId;
                        }
                    }
                    result = maxNodeId + 1;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// The container is disposed only on an explicit Dispose call (disposing true) and only
        /// when it was created. Component's own cleanup then runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
