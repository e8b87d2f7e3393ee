/*
 * Reads and writes per-camera cropping settings with parameterized SQL. Every method opens its own
 * transaction through SQLiteDBConnection.ExecTransCommand and builds its command inside the
 * callback. Results leave the callback through captured locals, because the callback returns
 * nothing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラごとのクロップ種別（T_MCROPPING_RESOLUTION）を読み書きするクラスです。
    /// </summary>
    public class CroppingResolution
    {
        private const string SQL_GET = "SELECT CROPPING_TYPE FROM T_MCROPPING_RESOLUTION WHERE CAMERA_ID = @cameraId";
        private const string SQL_DELETE = "DELETE FROM T_MCROPPING_RESOLUTION WHERE CAMERA_ID = @cameraId";
        private const string SQL_INSERT = "INSERT INTO T_MCROPPING_RESOLUTION (CAMERA_ID, RESOLUTION_WIDTH, RESOLUTION_HEIGHT, CROPPING_TYPE) VALUES (@cameraId, @width, @height, @croppingType)";

        /// <summary>
        /// カメラに登録されたクロップ種別を取得します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="croppingType">[OUT]クロップ種別（登録なしは -1）</param>
        /// <returns>登録あり:true</returns>
        public bool JudgeAndGetCroppingType(int cameraId, out int croppingType)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "CroppingResolution.JudgeAndGetCroppingType()");
            // These defaults hold when no row matches or when the column is NULL, so callers get
            // -1 and false in both cases.
            int type = -1;
            bool found = false;
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(SQL_GET))
                {
                    cmd.Parameters.Add("@cameraId", DbType.Int32).Value = cameraId;
                    using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                    {
                        // Only the first row is read; for example, a stored CROPPING_TYPE of 2
                        // sets croppingType to 2 and returns true.
                        if (reader.Read() && !reader.IsDBNull(0))
                        {
                            type = Convert.ToInt32(reader[0]);
                            found = true;
                        }
                    }
                }
            }, 0, 1000);
            croppingType = type;
            return found;
        }

        /// <summary>
        /// カメラのクロップ種別を登録（置換）します。
        /// </summary>
        public void SetCroppingType(CroppingResolutionModel model)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "CroppingResolution.SetCroppingType()");
            // The delete and the insert run in one callback on one connection, so they share a
            // single transaction.
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                // Removing every existing row for the camera first turns the insert into a
                // replace, so calling this twice for the same camera leaves only the row from the
                // last call.
                using (SQLiteCommand delete = new SQLiteCommand(SQL_DELETE))
                {
                    delete.Parameters.Add("@cameraId", DbType.Int32).Value = model.CameraID;
                    connection.ExecCommand(delete, 0, 1000);
                }
                // Width, height and type are all bound from the model as Int32.
                using (SQLiteCommand insert = new SQLiteCommand(SQL_INSERT))
                {
                    insert.Parameters.Add("@cameraId", DbType.Int32).Value = model.CameraID;
                    insert.Parameters.Add("@width", DbType.Int32).Value = model.ResolutionWidth;
                    insert.Parameters.Add("@height", DbType.Int32).Value = model.ResolutionHeight;
                    insert.Parameters.Add("@croppingType", DbType.Int32).Value = model.CroppingType;
                    connection.ExecCommand(insert, 0, 1000);
                }
            }, 0, 1000);
        }

        /// <summary>
        /// 魚眼カメラの画角（切り出し）設定（T_MCROPPING_INFO）があるか調べます。
        /// </summary>
        public bool CheckFishEyeCropInfo(int cameraId)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "CroppingResolution.CheckFishEyeCropInfo()");
            long count = 0;
            // Reads T_MCROPPING_INFO, a different table from the one the two methods above use.
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM T_MCROPPING_INFO WHERE CAMERA_ID = @cameraId"))
                {
                    cmd.Parameters.Add("@cameraId", DbType.Int32).Value = cameraId;
                    using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                    {
                        // COUNT(*) returns one row even when nothing matches, so count becomes 0
                        // and the method returns false.
                        if (reader.Read())
                        {
                            count = Convert.ToInt64(reader[0]);
                        }
                    }
                }
            }, 0, 1000);
            // Example: two crop rows for the camera give a count of 2 and true.
            return count > 0;
        }

        /// <summary>
        /// 魚眼カメラの画角（切り出し）設定を削除します。
        /// </summary>
        public void DeleteFishEyeCropInfo(int cameraId)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "CroppingResolution.DeleteFishEyeCropInfo()");
            // Deletes every crop row for the camera, and with none the statement changes nothing.
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM T_MCROPPING_INFO WHERE CAMERA_ID = @cameraId"))
                {
                    cmd.Parameters.Add("@cameraId", DbType.Int32).Value = cameraId;
                    connection.ExecCommand(cmd, 0, 1000);
                }
            }, 0, 1000);
        }
    }
}
