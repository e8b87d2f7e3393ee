/*
 * Reads, writes and deletes the polygon masks of one camera in T_MPCMOR_SETTING. Get and Delete
 * act on the CameraID property, and Set writes every model in the PCMORSetting property. The
 * vertex list is stored as one text column: FormatPolygon writes it and ParsePolygon reads it
 * back. A new SQLiteCommand is created on each call, so nothing is shared between calls except the
 * two properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// アプリケーションPC転送情報（PC-MOR マスク設定）テーブル T_MPCMOR_SETTING の SQL 実行クラス。
    /// 1 行が 1 マスク（カメラID、マスク種別、基準画像サイズ、多角形の頂点 "x,y;x,y;..."）です。
    /// </summary>
    public class SqlPCMORSetting : Component
    {
        /// <summary>対象カメラID（取得・削除）</summary>
        public int CameraID { get; set; }

        /// <summary>マスク設定（取得結果・登録内容）</summary>
        public List<PCMORSettingModel> PCMORSetting { get; set; }

        /// <summary>
        /// カメラのマスク設定を取得します。
        /// </summary>
        public void GetPCMORConnectExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "SqlPCMORSetting.GetPCMORConnectExecTrans()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            List<PCMORSettingModel> list = new List<PCMORSettingModel>();
            // ORDER BY PCMOR_SEQ returns the masks in the order the table gave them, which is the
            // order Set inserted them.
            SQLiteCommand cmd = new SQLiteCommand("SELECT CAMERA_ID, MASK_TYPE, IMAGE_WIDTH, IMAGE_HEIGHT, POLYGON FROM T_MPCMOR_SETTING WHERE CAMERA_ID = @cameraID ORDER BY PCMOR_SEQ");
            cmd.Parameters.Add("@cameraID", DbType.Int32).Value = this.CameraID;
            using (SQLiteDataReader reader = dbConnect.ExecQuery(cmd, 0, 1000))
            {
                while (reader.Read())
                {
                    PCMORSettingModel model = new PCMORSettingModel();
                    model.CameraID = Convert.ToInt32(reader["CAMERA_ID"]);
                    // The stored integer is cast to the enum without a range check, so a value the
                    // enum does not name still comes through as a number.
                    model.MaskType = (PCMORSettingModel.MaskCategoryType)Convert.ToInt32(reader["MASK_TYPE"]);
                    model.ImageWidth = Convert.ToInt32(reader["IMAGE_WIDTH"]);
                    model.ImageHeight = Convert.ToInt32(reader["IMAGE_HEIGHT"]);
                    model.Polygon = ParsePolygon(Convert.ToString(reader["POLYGON"]));
                    list.Add(model);
                }
            }
            // The property is replaced only after every row has been read. If a conversion or
            // parse throws, the previous list stays.
            this.PCMORSetting = list;
        }

        /// <summary>
        /// マスク設定を登録します（既存行は呼び出し側が先に削除する）。
        /// </summary>
        public void SetPCMORSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "SqlPCMORSetting.SetPCMORSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // A null PCMORSetting inserts nothing. Each model is a separate INSERT with no
            // transaction here, so a failure partway leaves the earlier rows in place.
            foreach (PCMORSettingModel model in this.PCMORSetting ?? new List<PCMORSettingModel>())
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO T_MPCMOR_SETTING (CAMERA_ID, MASK_TYPE, IMAGE_WIDTH, IMAGE_HEIGHT, POLYGON) VALUES (@cameraID, @maskType, @imageWidth, @imageHeight, @polygon)");
                cmd.Parameters.Add("@cameraID", DbType.Int32).Value = model.CameraID;
                cmd.Parameters.Add("@maskType", DbType.Int32).Value = (int)model.MaskType;
                cmd.Parameters.Add("@imageWidth", DbType.Int32).Value = model.ImageWidth;
                cmd.Parameters.Add("@imageHeight", DbType.Int32).Value = model.ImageHeight;
                // The vertices go in as a single string, for example points (10,20) and (30,40)
                // become "10,20;30,40".
                cmd.Parameters.Add("@polygon", DbType.String).Value = FormatPolygon(model.Polygon);
                dbConnect.ExecCommand(cmd, 0, 1000);
            }
        }

        /// <summary>
        /// カメラのマスク設定を削除します。
        /// </summary>
        public void DeletePCMORLinkageCameraInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "SqlPCMORSetting.DeletePCMORLinkageCameraInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM T_MPCMOR_SETTING WHERE CAMERA_ID = @cameraID");
            cmd.Parameters.Add("@cameraID", DbType.Int32).Value = this.CameraID;
            // This removes every mask of the camera at once. A camera with no rows deletes
            // nothing.
            dbConnect.ExecCommand(cmd, 0, 1000);
        }

        /// <summary>
        /// Joins the points as "x,y" pairs separated by ';'. A separator is added only before the
        /// second and later points. A null or empty list gives "". The invariant culture keeps the
        /// digits and minus sign the same on every locale.
        /// </summary>
        private static string FormatPolygon(List<Point> polygon)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Point p in polygon ?? new List<Point>())
            {
                if (sb.Length > 0)
                {
                    sb.Append(';');
                }
                sb.Append(p.X.ToString(CultureInfo.InvariantCulture)).Append(',').Append(p.Y.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        private static List<Point> ParsePolygon(string text)
        {
            List<Point> polygon = new List<Point>();
            // RemoveEmptyEntries makes "" or a trailing ';' yield no point, so "10,20;" gives one
            // point (10,20).
            foreach (string pair in (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = pair.Split(',');
                // A pair without a comma throws IndexOutOfRangeException, and a non-integer throws
                // FormatException. That exception escapes GetPCMORConnectExecTrans. Any fields
                // after the second are ignored.
                polygon.Add(new Point(int.Parse(xy[0], CultureInfo.InvariantCulture), int.Parse(xy[1], CultureInfo.InvariantCulture)));
            }
            return polygon;
        }
    }
}
