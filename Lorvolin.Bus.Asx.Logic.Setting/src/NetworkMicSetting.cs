/*
 * Reads and writes network microphone settings and network camera settings. Each public method
 * creates its own SqlNetworkMicSetting inside a using block, sets a search ID or a model on it,
 * hands one of its transaction methods to SQLiteDBConnection.ExecTransCommand, and reads the
 * result back before the helper is disposed, so no state passes from one call to the next. The
 * lookups return RetValue.OK, except that an empty microphone list yields RetValue.NG, and the two
 * check methods return a count.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ネットワークマイク設定
    /// </summary>
    public class NetworkMicSetting : IDisposable
    {
        #region メンバー変数
        private SqlNetworkMicSetting _sqlNetworkMicSetting;

        #endregion

        #region NetworkMicSettingメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkMicSetting()
        {
            _sqlNetworkMicSetting = new SqlNetworkMicSetting();
        }

        /// <summary>
        /// カメラ設定情報取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraInfo">ネットワークカメラ設定データ</param>
        public RetValue GetCameraInfo(int cameraId, out CameraModel cameraInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.GetCameraInfo()");

            // Replaced after the query by the helper's CameraModelInfo, so the caller gets
            // whatever model the helper built, not this placeholder.
            cameraInfo = new CameraModel();

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                // SearchId carries the camera ID into GetNetworkMicCameraInfo.
                sqlNetworkMicSetting.SearchId = cameraId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.GetNetworkMicCameraInfo);
                cameraInfo = sqlNetworkMicSetting.CameraModelInfo;
            }
            // OK is returned whether or not a camera with that ID was found.
            return RetValue.OK;
        }

        /// <summary>
        /// ネットワークマイク設定一覧取得
        /// </summary>
        /// <param name="networkMicsData">ネットワークマイク設定データ</param>
        public RetValue GetNetworkMicInfoList(out Collection<NetworkMicModel> networkMicsData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.GetNetworkMicInfoList()");

            // Items are copied one by one into this new collection, so the collection the caller
            // gets is not the helper's own ColNetworkMic.
            networkMicsData = new Collection<NetworkMicModel>();
            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.GetNetworkMicSettingExecTrans);

                foreach (NetworkMicModel networkMicModel in sqlNetworkMicSetting.ColNetworkMic)
                {
                    networkMicsData.Add(networkMicModel);
                }
            }

            //データが存在しない場合、0件で返す。
            if (networkMicsData.Count <= 0)
            {
                // With no rows, the out collection is empty rather than null and the result is NG;
                // three rows give three items and OK.
                return RetValue.NG;
            }

            return RetValue.OK;
        }

        /// <summary>
        /// ネットワークマイク設定情報取得
        /// </summary>
        /// <param name="networkMicId">ネットワークマイクID</param>
        /// <param name="NetworkMicInfo">ネットワークマイク設定データ</param>
        public RetValue GetSelectNetworkMicSetting(int networkMicId, out NetworkMicModel NetworkMicInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.GetSelectNetworkMicSetting()");

            NetworkMicInfo = new NetworkMicModel();

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                // The ID travels in a fresh model's NetworkMicId, and after the query that same
                // property is handed back as the result.
                sqlNetworkMicSetting.NetworkMicModelInfo = new NetworkMicModel();
                sqlNetworkMicSetting.NetworkMicModelInfo.NetworkMicId = networkMicId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.GetSelectNetworkMicSettingExecTrans);

                NetworkMicInfo = sqlNetworkMicSetting.NetworkMicModelInfo;

            }
            // Returns OK regardless of whether a matching microphone exists.
            return RetValue.OK;
        }

        /// <summary>
        /// ネットワークマイク設定情報追加
        /// </summary>
        /// <param name="networkMic">ネットワークマイク設定データ</param>
        public void SetNetworkMicSetting(NetworkMicModel networkMic)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.SetNetworkMicSetting()");

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                // The caller's model object itself is set on the helper, not a copy.
                sqlNetworkMicSetting.NetworkMicModelInfo = networkMic;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.AddNetworkMicSettingInfo);
            }
        }

        /// <summary>
        /// ネットワークマイク設定情報更新
        /// </summary>
        /// <param name="networkMic">ネットワークマイク設定データ</param>
        public void UpdateNetworkMicSetting(NetworkMicModel networkMic)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.UpdateNetworkMicSetting()");

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                // Same hand-over as SetNetworkMicSetting, but run through
                // UpdateNetworkMicSettingInfo.
                sqlNetworkMicSetting.NetworkMicModelInfo = networkMic;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.UpdateNetworkMicSettingInfo);
            }
        }

        /// <summary>
        /// ネットワークカメラ設定情報追加(接続カメラの場合)
        /// </summary>
        /// <param name="cameraId">ネットワークカメラID</param>
        public void InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.InitializeCameraIdSpecifiedCamera()");

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                // Only the camera ID is passed; what gets written is decided by the helper's
                // InitializeCameraIdSpecifiedCamera.
                sqlNetworkMicSetting.SearchId = cameraId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.InitializeCameraIdSpecifiedCamera);
            }
        }

        /// <summary>
        /// ネットワークマイク設定情報追加（接続マイクの場合）
        /// </summary>
        /// <param name="micId">ネットワークマイクID</param>
        public void InitializeCameraIdSpecifiedMic(int micId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.InitializeCameraIdSpecifiedMic()");

            using (SqlNetworkMicSetting sqlNetworkMic = new SqlNetworkMicSetting())
            {
                // The microphone ID goes through the same SearchId property that the camera calls
                // use.
                sqlNetworkMic.SearchId = micId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMic.InitializeCameraIdSpecifiedMic);
            }
        }

        /// <summary>
		/// ネットワークマイク設定情報存在チェック
        /// </summary>
        /// <param name="micId">ネットワークマイクID</param>
        public int CheckMicId(int micId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.CheckMicId()");

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                sqlNetworkMicSetting.SearchId = micId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.CheckMicId);
                // Count is read before the using block disposes the helper, so the returned value
                // is taken while the helper is still live.
                return sqlNetworkMicSetting.Count;
            }
        }

        /// <summary>
		/// ネットワークマイク設定情報存在チェック
        /// </summary>
        /// <param name="camId">ネットワークカメラID</param>
        public int CheckCamId(int camId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "NetworkMicSetting.CheckCamId()");

            using (SqlNetworkMicSetting sqlNetworkMicSetting = new SqlNetworkMicSetting())
            {
                sqlNetworkMicSetting.SearchId = camId;
                SQLiteDBConnection.ExecTransCommand(sqlNetworkMicSetting.CheckCamId);
                // Same as CheckMicId, but runs CheckCamId, so the count is looked up by camera ID.
                return sqlNetworkMicSetting.Count;
            }
        }

        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのパブリック メソッド）
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのボーチャル メソッド）
        /// 
        /// </summary>
        /// <param name="disposing">disposeメソッドから呼ばれたときはTrue</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlNetworkMicSetting != null)
                {
                    // Releases only the helper built by the constructor, because the per-call
                    // helpers are already disposed by their using blocks.
                    _sqlNetworkMicSetting.Dispose();
                    _sqlNetworkMicSetting = null;
                }
            }
        }
	#endregion
    }
}
