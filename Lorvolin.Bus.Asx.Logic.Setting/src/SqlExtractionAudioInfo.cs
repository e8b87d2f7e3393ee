/*
 * Loads the rows of T_MEXTRACTION_AUDIO_INFO from SQLite into a two-level map keyed by camera ID
 * and then by group sequence ID, and writes them back. GetExtractionAudioInfo fills ExAudioInfo.
 * Callers can then edit the models and call SetExtractionAudioInfo, which deletes and reinserts
 * the row for each model. DeleteExtractionAudioInfo removes the single row named by ExAudioModel.
 * The read and delete commands built in InitializeComponent are shared by every call, so the
 * constructor must run before any query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class SqlExtractionAudioInfo : Component
    {
        /// <summary>
        /// The outer key is CAMERA_ID and the inner key is GROUP_SEQ_ID. For example, rows (3,1)
        /// and (3,2) give one outer entry 3 that holds two inner entries. The field stays null
        /// until GetExtractionAudioInfo runs or a caller assigns it.
        /// </summary>
        private Dictionary<int, Dictionary<int, ExtractionAudioModel>> _exAudioInfo;
        /// <summary>
        /// 抽出音声情報プロパティ
        /// </summary>
        public Dictionary<int, Dictionary<int, ExtractionAudioModel>> ExAudioInfo
        {
            get
            {
                return _exAudioInfo;
            }
            set
            {
                _exAudioInfo = value;
            }
        }

        /// <summary>
        /// Only the public one-argument DeleteExtractionAudioInfo uses this row. The read loop in
        /// GetExtractionAudioInfo declares its own local of the same name and does not set this
        /// field.
        /// </summary>
        private ExtractionAudioModel _exAudioModel;

        /// <summary>
        /// 抽出音声情報
        /// </summary>
        public ExtractionAudioModel ExAudioModel
        {
            get
            {
                return _exAudioModel;
            }
            set
            {
                _exAudioModel = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region SqlExtractionAudioInfoコンストラクタ
        public SqlExtractionAudioInfo()
        {
            // Creates the shared connection and the read and delete commands that the other
            // methods use.
            InitializeComponent();
        }
        #endregion

        #region 抽出音声情報の取得
        /// <summary>
        /// 抽出音声情報テーブル取得処理
        /// </summary>
        /// <param name="dbConnect">SQLite参照クラス</param>
        public void GetExtractionAudioInfo(
            SQLiteDBConnection dbConnect
            )
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlExtractionAudioInfo.GetExtractionAudioInfo()");
            // IN引数チェック
            if (null == dbConnect)
            {
                throw new ArgumentNullException("dbConnect");
            }
            SQLiteDataReader dataReader = null;
            try
            {
                dataReader = dbConnect.ExecQuery(sqlGetExAudioInfo, 0, 1000);
                // The map is replaced only after the query returns, so a failed query leaves the
                // previous map in place. A query with no rows leaves an empty map, not null.
                _exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
                if (dataReader.HasRows)
                {
                    Dictionary<int, ExtractionAudioModel> subList;
                    while (dataReader.Read())
                    {
                        // Each row gets a new model object, so no two inner map entries share
                        // state.
                        ExtractionAudioModel _exAudioModel = new ExtractionAudioModel();
                        _exAudioModel.CameraID = Convert.ToInt32(dataReader["CAMERA_ID"]);
                        _exAudioModel.GroupSeqID = Convert.ToInt32(dataReader["GROUP_SEQ_ID"]);
                        // The enable columns are stored as integers: any nonzero value becomes
                        // true and 0 becomes false.
                        _exAudioModel.ExtractionAudioEnable01 = Convert.ToBoolean(Convert.ToInt32(dataReader["EXTRACTION_AUDIO_ENABLE_01"]));
                        _exAudioModel.ExtractionAudioHorizontal01 = Convert.ToInt32(dataReader["EXTRACTION_AUDIO_HORIZONTAL_01"]);
                        _exAudioModel.ExtractionAudioVertical01 = Convert.ToInt32(dataReader["EXTRACTION_AUDIO_VERTICAL_01"]);
                        _exAudioModel.ExtractionAudioEnable02 = Convert.ToBoolean(Convert.ToInt32(dataReader["EXTRACTION_AUDIO_ENABLE_02"]));
                        _exAudioModel.ExtractionAudioHorizontal02 = Convert.ToInt32(dataReader["EXTRACTION_AUDIO_HORIZONTAL_02"]);
                        _exAudioModel.ExtractionAudioVertical02 = Convert.ToInt32(dataReader["EXTRACTION_AUDIO_VERTICAL_02"]);
                        _exAudioModel.VoiceClear = Convert.ToInt32(dataReader["VOICE_CLEAR"]);
                        _exAudioModel.NoiseReduction = Convert.ToInt32(dataReader["NOISE_REDUCTION"]);
                        _exAudioModel.MicVolume = Convert.ToInt32(dataReader["MIC_VOLUME"]);

                        // A second row with the same camera and group pair makes Add throw
                        // ArgumentException. The finally block still closes the reader, and the
                        // map keeps the rows read before the duplicate.
                        if (_exAudioInfo.ContainsKey(_exAudioModel.CameraID))
                            _exAudioInfo[_exAudioModel.CameraID].Add(_exAudioModel.GroupSeqID, _exAudioModel);
                        else
                        {
                            subList = new Dictionary<int, ExtractionAudioModel>();
                            subList.Add(_exAudioModel.GroupSeqID, _exAudioModel);
                            _exAudioInfo.Add(_exAudioModel.CameraID, subList);
                        }
                    }
                }
            }
            finally
            {
                // Closing the reader in finally releases it even when a conversion or a duplicate
                // key throws in the middle of the loop.
                if (null != dataReader)
                {
                    dataReader.Close();
                }
            }
        }
        #endregion

        #region 抽出音声定義情報の削除
        /// <summary>
        /// 抽出音声情報定義削除処理
        /// _exAudioModelを削除します。
        /// </summary>
        /// <param name="dbConnect">SQLite参照クラス</param>
        /// <exception cref="ArgumentNullException">INパラメータがnullの場合</exception>
        public void DeleteExtractionAudioInfo(
            SQLiteDBConnection dbConnect
            )
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlExtractionAudioInfo.DeleteExtractionAudioInfo()");
            // IN引数チェック
            if (null == dbConnect)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // If ExAudioModel was never set, the private overload dereferences null and throws
            // NullReferenceException rather than ArgumentNullException.
            DeleteExtractionAudioInfo(dbConnect, _exAudioModel);
        }

        /// <summary>
        /// 抽出音声情報定義削除処理
        /// 指定されたExtractionAudioModelを削除します。
        /// </summary>
        /// <param name="dbConnect">SQLite参照クラス</param>
        /// <param name="exA">ExtractionAudioModelオブジェクト</param>
        /// <exception cref="System.ArgumentNullException">INパラメータがnullの場合</exception>
        private void DeleteExtractionAudioInfo(
            SQLiteDBConnection dbConnect,
            ExtractionAudioModel exA
            )
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlExtractionAudioInfo.DeleteExtractionAudioInfo()");
            // IN引数チェック
            if (null == dbConnect)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The delete command is one shared object, so each call overwrites its parameter
            // values, and afterwards they keep the last model's keys.
            sqlDeleteExAudioInfo.Parameters["@cameraID"].Value = exA.CameraID;
            sqlDeleteExAudioInfo.Parameters["@grpSeqID"].Value = exA.GroupSeqID;

            dbConnect.ExecCommand(sqlDeleteExAudioInfo, 0, 1000);
        }


        #endregion

        #region InitializeComponent

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        /// <summary>
        /// Both commands are built once in InitializeComponent and reused by every call; only the
        /// delete command has parameters.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlGetExAudioInfo;
        private System.Data.SQLite.SQLiteCommand sqlDeleteExAudioInfo;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlExtractionAudioInfo));
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetExAudioInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteExAudioInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True;Persist" +
    " Security Info=True";
            // 
            // sqlGetExAudioInfo
            // 
            this.sqlGetExAudioInfo.CommandText = resources.GetString("sqlGetExAudioInfo.CommandText");
            this.sqlGetExAudioInfo.Connection = this.sqlConnection;
            // 
            // sqlDeleteExAudioInfo
            // 
            this.sqlDeleteExAudioInfo.CommandText = "DELETE FROM T_MEXTRACTION_AUDIO_INFO\r\nWHERE             (CAMERA_ID = @cameraID) AND (GROUP_SEQ_ID = @grpSeqID)";
            this.sqlDeleteExAudioInfo.Connection = this.sqlConnection;
            this.sqlDeleteExAudioInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@grpSeqID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GROUP_SEQ_ID", System.Data.DataRowVersion.Original, null)});

        }
        #endregion

        #region 抽出音声情報の登録
        /// <summary>
        /// ExAudioInfo の各カメラ・グループの行を置き換えます（同じキーの行を削除してから登録）。
        /// </summary>
        /// <param name="dbConnect">SQLite参照クラス</param>
        public void SetExtractionAudioInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlExtractionAudioInfo.SetExtractionAudioInfo()");
            if (null == dbConnect)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // With no loaded or assigned map there is nothing to write, so the database is left
            // untouched.
            if (_exAudioInfo == null)
            {
                return;
            }
            foreach (Dictionary<int, ExtractionAudioModel> groups in _exAudioInfo.Values)
            {
                foreach (ExtractionAudioModel exA in groups.Values)
                {
                    // Deleting the row with the same camera and group first lets the insert
                    // replace it, rather than duplicating that key pair or conflicting with it.
                    DeleteExtractionAudioInfo(dbConnect, exA);
                    // A new command is built for each model, unlike the shared delete command, so
                    // parameters from one row never carry into the next.
                    SQLiteCommand cmd = new SQLiteCommand(
                        "INSERT INTO T_MEXTRACTION_AUDIO_INFO (CAMERA_ID, GROUP_SEQ_ID, EXTRACTION_AUDIO_ENABLE_01, EXTRACTION_AUDIO_HORIZONTAL_01, EXTRACTION_AUDIO_VERTICAL_01, " +
                        "EXTRACTION_AUDIO_ENABLE_02, EXTRACTION_AUDIO_HORIZONTAL_02, EXTRACTION_AUDIO_VERTICAL_02, VOICE_CLEAR, NOISE_REDUCTION, MIC_VOLUME) " +
                        "VALUES (@cameraID, @grpSeqID, @enable01, @horizontal01, @vertical01, @enable02, @horizontal02, @vertical02, @voiceClear, @noiseReduction, @micVolume)");
                    cmd.Parameters.Add("@cameraID", DbType.Int32).Value = exA.CameraID;
                    cmd.Parameters.Add("@grpSeqID", DbType.Int32).Value = exA.GroupSeqID;
                    // Booleans are written as 1 or 0 to match the read path: true is stored as 1,
                    // and Convert.ToBoolean(1) turns it back into true.
                    cmd.Parameters.Add("@enable01", DbType.Int32).Value = exA.ExtractionAudioEnable01 ? 1 : 0;
                    cmd.Parameters.Add("@horizontal01", DbType.Int32).Value = exA.ExtractionAudioHorizontal01;
                    cmd.Parameters.Add("@vertical01", DbType.Int32).Value = exA.ExtractionAudioVertical01;
                    cmd.Parameters.Add("@enable02", DbType.Int32).Value = exA.ExtractionAudioEnable02 ? 1 : 0;
                    cmd.Parameters.Add("@horizontal02", DbType.Int32).Value = exA.ExtractionAudioHorizontal02;
                    cmd.Parameters.Add("@vertical02", DbType.Int32).Value = exA.ExtractionAudioVertical02;
                    cmd.Parameters.Add("@voiceClear", DbType.Int32).Value = exA.VoiceClear;
                    cmd.Parameters.Add("@noiseReduction", DbType.Int32).Value = exA.NoiseReduction;
                    cmd.Parameters.Add("@micVolume", DbType.Int32).Value = exA.MicVolume;
                    // Each model runs its own delete and insert commands. The loop follows the
                    // dictionaries' enumeration order, which is not sorted by ID.
                    dbConnect.ExecCommand(cmd, 0, 1000);
                }
            }
        }
        #endregion
    }
}
