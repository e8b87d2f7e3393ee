/*
 * Reads and writes per-camera dewarp settings in the T_MDEWARP_CONTROL_INFO table through the
 * SQLite commands built in InitializeComponent. To read, a caller sets CameraID and calls
 * GetDewarpControlInfoForCameraID, which loads one row into DewarpControlInfoModel. To save, a
 * caller assigns DewarpControlInfoModel and calls SetDewarpControlInfo, which counts the existing
 * rows for the model's own CameraID and then inserts or updates. AllDeleteDewarpControlInfo clears
 * the whole table. The command objects are fields reused across calls, so each call overwrites the
 * parameter values left by the one before.
 */
using System;
using System.Data.SQLite;
using System.ComponentModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Dewarp制御情報テーブルの処理クラス
    /// </summary>
    public partial class SqlDewarpControlInfo : Component
    {
        private int _result = 0;
        /// <summary>
        /// Used only as the lookup key for GetDewarpControlInfoForCameraID. SetDewarpControlInfo
        /// keys on the model's CameraID instead, so the two values can differ.
        /// </summary>
        private int _cameraId = 0;
        /// <summary>
        /// Filled by GetDewarpControlInfoForCameraID and read by SetDewarpControlInfo. It stays
        /// null until one of those methods or the property setter assigns it.
        /// </summary>
        private DewarpControlInfoModel _dewarpControlInfoModel = null;

        /// <summary>
        /// 処理結果を取得し、設定します。
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// カメラIDを取得し、設定します。
        /// </summary>
        public int CameraID
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// Dewarp制御情報Modelを取得し、設定します。
        /// </summary>
        public DewarpControlInfoModel DewarpControlInfoModel
        {
            get { return _dewarpControlInfoModel; }
            set { _dewarpControlInfoModel = value; }
        }

        /// <summary>
        /// SqlDewarpControlInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SqlDewarpControlInfo()
        {
            // Creates the five SQLite commands and their named parameters, which every method
            // looks up by name, so it must run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// カメラIDによってDewarp制御情報を取得し、プロパティにセットします。
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>
        public void GetDewarpControlInfoForCameraID(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.GetDewarpControlInfoForCameraID()");

            if (connection == null) throw new ArgumentNullException("connection");

            SQLiteDataReader reader = null;
            // Binds the CameraID property value, so set CameraID before calling. Left at its
            // default, the query asks for camera 0.
            sqlGetDewarpControlInfoForCameraID.Parameters["@cameraId"].Value = _cameraId;

            try
            {
                reader = connection.ExecQuery(sqlGetDewarpControlInfoForCameraID);
                // The model is created before the row check. When no row matches, the property
                // holds a default-valued model rather than null or the previous result.
                _dewarpControlInfoModel = new DewarpControlInfoModel();

                if (reader.HasRows)
                {
                    // Only the first returned row is copied, because the break ends the loop after
                    // one pass. Any further rows with the same camera ID are ignored.
                    while (reader.Read())
                    {
                        _dewarpControlInfoModel.CameraID = Convert.ToInt32(reader["CAMERA_ID"]);
                        // The REAL columns are converted to double with Convert. A NULL stored in
                        // any of these columns would make the conversion throw.
                        _dewarpControlInfoModel.HorizontalTransform = Convert.ToDouble(reader["HORIZONTAL_TRANSFORM"]);
                        _dewarpControlInfoModel.VerticalTransform = Convert.ToDouble(reader["VERTICAL_TRANSFORM"]);
                        _dewarpControlInfoModel.HorizontalTransformWall = Convert.ToDouble(reader["HORIZONTAL_TRANSFORM_WALL"]);
                        _dewarpControlInfoModel.VerticalTransformWall = Convert.ToDouble(reader["VERTICAL_TRANSFORM_WALL"]);
                        _dewarpControlInfoModel.FieldOfView = Convert.ToDouble(reader["FIELD_OF_VIEW"]);
                        _dewarpControlInfoModel.ViewMode = Convert.ToInt32(reader["VIEW_MODE"]);
                        _dewarpControlInfoModel.CameraModel = Convert.ToInt32(reader["CAMERA_MODEL"]);
                        _dewarpControlInfoModel.CameraMountingPosition = Convert.ToInt32(reader["CAMERA_MOUNTING_POSITION"]);
                        break;
                    }
                }
            }
            finally
            {
                // Closing in finally releases the reader even when a column read or a conversion
                // throws partway through.
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// プロパティの値をDBに登録/更新します
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>        
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>
        public void SetDewarpControlInfo(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.SetDewarpControlInfo()");

            if (connection == null) throw new ArgumentNullException("connection");

            // With no model assigned, the method returns without touching the database and without
            // raising an error.
            if (_dewarpControlInfoModel != null)
            {
                // Chooses between INSERT and UPDATE by counting rows. For a model with CameraID 3
                // and one existing row, the count is 1, the check returns true and the row is
                // updated. With no row, the count is 0 and a new row is inserted.
                if (RegistrationCheckDewarpControlInfo(connection, _dewarpControlInfoModel.CameraID) == false)
                {
                    //カメラ情報が未登録の場合は、新規登録
                    AddDewarpControlInfo(connection, _dewarpControlInfoModel);
                }
                else
                {
                    //カメラ情報が登録されている場合は、更新
                    UpdateDewarpControlInfo(connection, _dewarpControlInfoModel);
                }
            }
        }

        /// <summary>
        /// 全ての情報を削除します
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>
        public void AllDeleteDewarpControlInfo(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.AllDeleteDewarpControlInfo()");

            if (connection == null) throw new ArgumentNullException("connection");

            // The DELETE has no WHERE clause, so every camera's row is removed.
            connection.ExecCommand(sqlAllDeleteDewarpControlInfo);
        }

        /// <summary>
        /// カメラID存在チェック
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>true:登録あり / false:登録なし</returns>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        private bool RegistrationCheckDewarpControlInfo(SQLiteDBConnection connection, int cameraId)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.RegistrationCheckDewarpControlInfo()");

            if (connection == null) throw new ArgumentNullException("connection");

            bool flg = false;

            sqlRegistrationCheckDewarpControlInfo.Parameters["@cameraId"].Value = cameraId;
            // ExecQuery is called outside the try, so if it throws there is no reader yet to
            // close.
            SQLiteDataReader reader = connection.ExecQuery(sqlRegistrationCheckDewarpControlInfo);

            try
            {
                // COUNT(*) always yields exactly one row, so the result of Read is not checked
                // before reading USAGES.
                reader.Read();
                // Any count above zero counts as registered, including a count of 2 from duplicate
                // rows.
                if (Convert.ToInt32(reader["USAGES"]) > 0)
                {
                    flg = true;
                }
                else
                {
                    flg = false;
                }
            }
            finally
            {
                reader.Close();
            }

            return flg;
        }

        /// <summary>
        /// Dewarp制御情報を登録する
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <param name="dewarpControlInfoModel">Dewarp制御情報モデル</param>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        private void AddDewarpControlInfo(SQLiteDBConnection connection, DewarpControlInfoModel dewarpControlInfoModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.AddDewarpControlInfo()");

            if (connection == null) throw new ArgumentNullException("connection");

            // Copies the model's values onto the shared INSERT command by parameter name.
            // SetDewarpControlInfo has already checked the model for null before calling here.
            sqlAddDewarpControlInfo.Parameters["@cameraId"].Value = dewarpControlInfoModel.CameraID;
            sqlAddDewarpControlInfo.Parameters["@horizontalTransForm"].Value = dewarpControlInfoModel.HorizontalTransform;
            sqlAddDewarpControlInfo.Parameters["@verticalTransForm"].Value = dewarpControlInfoModel.VerticalTransform;
            sqlAddDewarpControlInfo.Parameters["@horizontalTransFormWall"].Value = dewarpControlInfoModel.HorizontalTransformWall;
            sqlAddDewarpControlInfo.Parameters["@verticalTransFormWall"].Value = dewarpControlInfoModel.VerticalTransformWall;
            sqlAddDewarpControlInfo.Parameters["@fieldOfView"].Value = dewarpControlInfoModel.FieldOfView;
            sqlAddDewarpControlInfo.Parameters["@viewMode"].Value = dewarpControlInfoModel.ViewMode;
            sqlAddDewarpControlInfo.Parameters["@cameraModel"].Value = dewarpControlInfoModel.CameraModel;
            sqlAddDewarpControlInfo.Parameters["@cameraMountingPosition"].Value = dewarpControlInfoModel.CameraMountingPosition;

            connection.ExecCommand(sqlAddDewarpControlInfo);
        }

        /// <summary>
        /// Dewarp制御情報を更新する
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <param name="dewarpControlInfoModel">Dewarp制御情報モデル</param>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        private void UpdateDewarpControlInfo(SQLiteDBConnection connection, DewarpControlInfoModel dewarpControlInfoModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlDewarpControlInfo.UpdateDewarpControlInfo()");

            if (connection == null) throw new ArgumentNullException("connection");

            // @cameraId feeds only the WHERE clause, so this UPDATE can change every column except
            // CAMERA_ID. The row to change is chosen by the model's CameraID.
            sqlUpdateDewarpControlInfo.Parameters["@cameraId"].Value = dewarpControlInfoModel.CameraID;
            sqlUpdateDewarpControlInfo.Parameters["@horizontalTransForm"].Value = dewarpControlInfoModel.HorizontalTransform;
            sqlUpdateDewarpControlInfo.Parameters["@verticalTransForm"].Value = dewarpControlInfoModel.VerticalTransform;
            sqlUpdateDewarpControlInfo.Parameters["@horizontalTransFormWall"].Value = dewarpControlInfoModel.HorizontalTransformWall;
            sqlUpdateDewarpControlInfo.Parameters["@verticalTransFormWall"].Value = dewarpControlInfoModel.VerticalTransformWall;
            sqlUpdateDewarpControlInfo.Parameters["@fieldOfView"].Value = dewarpControlInfoModel.FieldOfView;
            sqlUpdateDewarpControlInfo.Parameters["@viewMode"].Value = dewarpControlInfoModel.ViewMode;
            sqlUpdateDewarpControlInfo.Parameters["@cameraModel"].Value = dewarpControlInfoModel.CameraModel;
            sqlUpdateDewarpControlInfo.Parameters["@cameraMountingPosition"].Value = dewarpControlInfoModel.CameraMountingPosition;

            connection.ExecCommand(sqlUpdateDewarpControlInfo);
        }
    }
}
