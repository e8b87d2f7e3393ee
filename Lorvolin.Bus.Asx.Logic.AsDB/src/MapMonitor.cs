/*
 * Reads map images, camera icon images and the map list through one SqlMapMonitorInfo that this
 * object owns and disposes. Each method writes its key into that shared object, runs one of its
 * methods through ExecTransCommand, and reads the result back from the same object. Because of
 * this, calls on one instance should run one after another. Results are 0 when something came back
 * and 1 otherwise.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// マップ監視情報（IMapMonitor）。SqlMapMonitorInfo の処理をトランザクション付きで実行します。
    /// </summary>
    public class MapMonitor : IMapMonitor, IDisposable
    {
        private SqlMapMonitorInfo _sqlMapMonitorInfo = new SqlMapMonitorInfo();

        /// <summary>マップ画像を取得する（0:取得 1:該当なし）</summary>
        public int GetMapImage(int sequenceSeq, out MemoryStream mapImage)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "MapMonitor.GetMapImage()");
            // A new model is set before each search so that an image left from an earlier call
            // cannot be returned for this sequence.
            _sqlMapMonitorInfo.DataMapMonitorInfo = new MapMonitorInfoModel();
            _sqlMapMonitorInfo.DataMapMonitorInfo.MapSequence = sequenceSeq;
            SQLiteDBConnection.ExecTransCommand(_sqlMapMonitorInfo.MapImageExecTrans, 0, 1000);
            mapImage = _sqlMapMonitorInfo.DataMapMonitorInfo.MapImage;
            return mapImage == null ? 1 : 0;
        }

        /// <summary>カメラ配置のアイコン画像を取得する（0:取得 1:該当なし）</summary>
        public int GetIconImage(int arrangeSeq, out MemoryStream iconImage)
        {
            byte[] bytes;
            int ret = GetIconImage(arrangeSeq, out bytes);
            // The byte overload does the lookup, and a missing image gives a null stream rather
            // than an empty one.
            iconImage = bytes == null ? null : new MemoryStream(bytes);
            return ret;
        }

        /// <summary>カメラ配置のアイコン画像を取得する（0:取得 1:該当なし）</summary>
        public int GetIconImage(int arrangeSeq, out byte[] iconImage)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "MapMonitor.GetIconImage()");
            // The camera model is replaced before each search for the same reason as the map
            // model, so a stale icon is never read back.
            _sqlMapMonitorInfo.DataMapMonitorInfoCamera = new MapMonitorInfoCameraModel();
            _sqlMapMonitorInfo.DataMapMonitorInfoCamera.CameraArrangeSeq = arrangeSeq;
            SQLiteDBConnection.ExecTransCommand(_sqlMapMonitorInfo.IconImageExecTrans, 0, 1000);
            iconImage = _sqlMapMonitorInfo.DataMapMonitorInfoCamera.IconImage;
            return iconImage == null ? 1 : 0;
        }

        /// <summary>マップ一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetMapList(out Collection<MapMonitorInfoModel> mapData)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "MapMonitor.GetMapList()");
            SQLiteDBConnection.ExecTransCommand(_sqlMapMonitorInfo.MapInfoExecTrans, 0, 1000);
            // Unlike the image lookups, no model is reset first; the list is read straight from
            // MapMonitorInfoModels, and null becomes an empty collection.
            mapData = _sqlMapMonitorInfo.MapMonitorInfoModels ?? new Collection<MapMonitorInfoModel>();
            return mapData.Count == 0 ? 1 : 0;
        }

        public void Dispose()
        {
            if (_sqlMapMonitorInfo != null)
            {
                _sqlMapMonitorInfo.Dispose();
                _sqlMapMonitorInfo = null;
            }
        }
    }
}
