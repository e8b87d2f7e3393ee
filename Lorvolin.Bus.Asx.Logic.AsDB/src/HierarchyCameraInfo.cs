/*
 * Replaces and reads the camera folder tree kept in T_MHIERARCHY_SETTING and T_MHIERARCHY_CAMERA.
 * SetHierarchyInfo empties both tables and then inserts every folder and camera it is given, all
 * from one delegate passed to SQLiteDBConnection.ExecTransCommand, so any rows left out of the
 * lists are gone afterwards. GetHierarchyInfo runs SqlHierarchyInfo.GetHierarchy for one node and
 * copies its two result lists out. Both methods return 0 whenever they do not throw.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラの階層（フォルダ）情報を書き込み、読むクラスです（読むのは SqlHierarchyInfo）。
    /// T_MHIERARCHY_SETTING（フォルダ）と T_MHIERARCHY_CAMERA（フォルダ内のカメラ）を置き換えます。
    /// </summary>
    public class HierarchyCameraInfo
    {
        /// <summary>
        /// Neither delete has a WHERE clause, so each one empties its whole table.
        /// </summary>
        private const string SQL_DELETE_SETTING = "DELETE FROM T_MHIERARCHY_SETTING";
        private const string SQL_DELETE_CAMERA = "DELETE FROM T_MHIERARCHY_CAMERA";
        private const string SQL_ADD_SETTING = "INSERT INTO T_MHIERARCHY_SETTING (HIERARCHY_ID, PARENT_HIERARCHY_ID, LIST_OF_ORDER, NODE_NAME) VALUES (@hierarchyID, @parentID, @listOfOrder, @nodeName)";
        private const string SQL_ADD_CAMERA = "INSERT INTO T_MHIERARCHY_CAMERA (CAMERA_ID, HIERARCHY_ID, LIST_OF_ORDER) VALUES (@cameraID, @hierarchyID, @listOfOrder)";

        /// <summary>
        /// 階層全体を置き換えます（両方のリストに全フォルダ・全カメラを渡すこと）。
        /// </summary>
        public int SetHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchyCameraModel> hierarchyCamera)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "HierarchyCameraInfo.SetHierarchyInfo()");
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                // The deletes run before any insert so that the new tree is never mixed with rows
                // of the previous one.
                connection.ExecCommand(new SQLiteCommand(SQL_DELETE_SETTING), 0, 1000);
                connection.ExecCommand(new SQLiteCommand(SQL_DELETE_CAMERA), 0, 1000);
                SequenceHierarchyInfo.AddSettings(connection, SQL_ADD_SETTING, hierarchySetting);
                // A null camera list is treated as empty, which leaves the camera table cleared
                // with no rows added.
                foreach (HierarchyCameraModel model in hierarchyCamera ?? new List<HierarchyCameraModel>())
                {
                    // A fresh command is built for each camera, and the three IDs are bound as
                    // Int32 to the parameters of SQL_ADD_CAMERA.
                    SQLiteCommand cmd = new SQLiteCommand(SQL_ADD_CAMERA);
                    cmd.Parameters.Add("@cameraID", DbType.Int32).Value = model.CameraID;
                    cmd.Parameters.Add("@hierarchyID", DbType.Int32).Value = model.HierarchyID;
                    cmd.Parameters.Add("@listOfOrder", DbType.Int32).Value = model.ListOfOrder;
                    connection.ExecCommand(cmd, 0, 1000);
                }
            }, 0, 1000);
            return 0;
        }

        /// <summary>
        /// 指定ノード直下のフォルダとカメラを読みます（0 が最上位。検索画面の階層ツリー）。
        /// </summary>
        public int GetHierarchyInfo(int hierarchyID, out List<HierarchySettingModel> hierarchySetting, out List<HierarchyCameraModel> hierarchyCamera)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "HierarchyCameraInfo.GetHierarchyInfo()");
            using (SqlHierarchyInfo sql = new SqlHierarchyInfo())
            {
                // TargetID is set before GetHierarchy is handed to ExecTransCommand, so the query
                // runs with the node already in place.
                sql.TargetID = hierarchyID;
                SQLiteDBConnection.ExecTransCommand(sql.GetHierarchy, 0, 1000);
                // Null results become empty lists, so callers always get non-null lists even when
                // the node has no children.
                hierarchySetting = sql.HierarchySetting ?? new List<HierarchySettingModel>();
                hierarchyCamera = sql.HierarchyCamera ?? new List<HierarchyCameraModel>();
            }
            return 0;
        }
    }
}
