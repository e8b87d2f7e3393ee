/*
 * Reads, writes and deletes rows in four timeline tables (T_TTL_SET, T_TCOL_RANGE, T_TCOL_ERROR,
 * T_TLIFE_CHECK) and reads equipment rows from T_MEQUIPMENT, each through an SQLiteDBConnection
 * passed into an *ExecTrans method. Inputs are taken from the Data* model and parameter
 * properties, which the caller fills before the call, and results are left in the collection
 * properties or DataLifeTime for the caller to read afterwards. Some calls depend on state left by
 * earlier ones: SelectTimeLineInfoExecTrans needs the address stored by
 * PreSelectTimeLineInfoExecTrans, and the per-equipment queries need an equipment list loaded
 * first. All inserts and updates, and most deletes, retry while the database reports busy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlTypes;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Holds nine SQLiteCommand objects that the methods reuse instead of creating commands per
    /// call. Several methods share one command, and each replaces its CommandText and parameter
    /// list before running it, so calls on one instance must not overlap. A method that sets no
    /// CommandTimeout runs with whatever value the previous user of that command left on it.
    /// </summary>
    public class SqlTimeLineInfo : Component
    {
        /// <summary>タイムライン情報を格納するためのモデルクラスオブジェクト</summary>
        private TimeLineInfoModel _dataTimeLineInfoModel;
        /// <summary>タイムライン情報を検索するためのパラメータクラスオブジェクト</summary>
        private TimeLineInfoParam _dataTimeLineInfoParam;
        /// <summary>タイムライン情報を格納するためのコレクションクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<TimeLineInfoModel> _TimeLineInfoModels;
        /// <summary>取得したタイムラインデータを格納するためのコレクションクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<TimeLineInfoResult> _TimeLineInfoResults;

        /// <summary>カメラ毎のタイムライン情報最古、最新時刻テーブルを取得するためのパラメータクラスオブジェクト</summary>
        private TimeLineColRangeParam _dataTimeLineColRangeParam;
        /// <summary>カメラ毎のタイムライン情報最古、最新時刻テーブルを格納するためのパラメータクラスオブジェクト</summary>
        private TimeLineColRangeModel _dataTimeLineColRangeModel;
        /// <summary>キャッシュの寿命を格納するためのパラメータクラスオブジェクト</summary>
        private DateTime _dataLifeTime;
        /// <summary>取得したカメラ毎のタイムライン情報最古、最新時刻テーブルを格納するためのコレクションクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<TimeLineColRangeModel> _TimeLineColRangeModels;
        /// <summary>取得したカメラ毎のタイムライン情報最古、最新時刻テーブルを格納するためのコレクションクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<TimeLineColRangeResult> _TimeLineColRangeResults;

        /// <summary>連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報を格納する為のコレクションクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<TimeLineColErrorResult> _TimeLineColErrorResults;
        /// <summary>連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報を登録、検索するためのパラメータクラスオブジェクト</summary>
        private TimeLineColErrorParam _dataTimeLineColErrorParam;
        /// <summary>連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報を登録、検索するためのモデルクラスオブジェクト</summary>
        private TimeLineColErrorModel _dataTimeLineColErrorModel;

        /// <summary>設備情報を取得を取得するクラスオブジェクト</summary>
        private System.Collections.ObjectModel.Collection<EquipmentModel> _EquipmentModels;

        /// <summary>
        /// Limit for the busy-retry loops. They count i from 0 up to and including this value, so a
        /// statement is attempted at most 19 times: one first try and 18 retries. Only after the
        /// 19th busy failure is the exception logged at ERROR level and rethrown. The loops
        /// themselves add no wait between attempts.
        /// </summary>
        private const int RETRY_COUNT = 18;
        const int TIMEOUT_ERR_NO = -2;

        /// <summary>
        /// Designer connection that InitializeComponent binds all nine commands to. No method in
        /// this class opens it; every method hands its command to the SQLiteDBConnection argument
        /// to run.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        /// <summary>
        /// Used by both T_TTL_SET delete methods, which set only CommandText and add no parameters.
        /// </summary>
        private SQLiteCommand sqlDeleteTimeLineInfo;
        /// <summary>
        /// Shared by RegisterTimeLineInfoExecTrans (INSERT) and UpdateTimeLineInfoExecTrans
        /// (UPDATE), each of which clears the collection and adds the same sixteen parameters
        /// again.
        /// </summary>
        private SQLiteCommand sqlInsertTimeLineInfo;
        /// <summary>
        /// Shared by six read methods: the keyed T_TTL_SET select, the address pre-select, the
        /// count and oldest-finish query, the time-window search, and both equipment list queries.
        /// </summary>
        private SQLiteCommand sqlSelectTimeLineInfo;
        /// <summary>
        /// Used for the T_TCOL_RANGE insert and update and for the T_TLIFE_CHECK insert.
        /// </summary>
        private SQLiteCommand sqlUpdateTimeLineCnt;
        /// <summary>
        /// The most widely shared command: the three T_TCOL_RANGE selects, the per-equipment range
        /// aggregate, DeleteTimeLineColRangeExecTrans, DeleteAllTimeLineColRangeExecTrans, and the
        /// T_TLIFE_CHECK select and delete all run through it.
        /// </summary>
        private SQLiteCommand sqlSelectTimeLineCnt;
        /// <summary>
        /// Used only by SelectTimeLineColErrorExecTrans.
        /// </summary>
        private SQLiteCommand sqlSelectTimeLineColError;
        /// <summary>
        /// Used only by InsertTimeLineColErrorExecTrans.
        /// </summary>
        private SQLiteCommand sqlInsertTimeLineColError;
        /// <summary>
        /// Used by every T_TCOL_ERROR delete: the delete-all, delete by time and equipment, delete
        /// by equipment, and delete older than a cutoff.
        /// </summary>
        private SQLiteCommand sqlDeleteTimeLineColError;
        /// <summary>
        /// Used only by DeleteSpecificColRangeInfoExecTrans.
        /// </summary>
        private SQLiteCommand sqlDeleteTimeLineColRange;

        /// <summary>取得したタイムライン情報のコレクションモデル</summary>
        public System.Collections.ObjectModel.Collection<TimeLineInfoModel> TimeLineInfoModels
        {
            // SelectTimeLineInfoExecTrans and SelectTimeLineInfoStatusExecTrans put a new
            // collection here, and the status query uses it to carry a count and a time. The value
            // is null until one of those methods runs or a caller assigns one.
            get { return _TimeLineInfoModels; }
            set { _TimeLineInfoModels = value; }
        }
        /// <summary>取得したタイムラインデータのコレクションモデル</summary>
        public System.Collections.ObjectModel.Collection<TimeLineInfoResult> TimeLineInfoResults
        {
            // GetTimeLineInfoExecTrans puts a new collection here before its equipment loop, so
            // the list holds the rows of every equipment it visited, in equipment order.
            get { return _TimeLineInfoResults; }
            set { _TimeLineInfoResults = value; }
        }

        /// <summary>取得したカメラ毎の情報最古、最新時刻テーブルのコレクションモデル</summary>
        public System.Collections.ObjectModel.Collection<TimeLineColRangeModel> TimeLineColRangeModels
        {
            // SelectNewest, SelectTimeLineColRangeEquipmentIDList and SelectTimeLineColRange store
            // their rows here. DeleteTimeLineColRangeExecTrans and
            // DeleteAllTimeLineColRangeExecTrans replace it with an empty collection.
            get { return _TimeLineColRangeModels; }
            set { _TimeLineColRangeModels = value; }
        }
        /// <summary>取得したカメラ毎のタイムライン情報最古、最新時刻テーブルのコレクションモデル</summary>
        public System.Collections.ObjectModel.Collection<TimeLineColRangeResult> TimeLineColRangeResults
        {
            // GetTimeLineColRangeExecTrans fills this with at most one merged range per equipment.
            get { return _TimeLineColRangeResults; }
            set { _TimeLineColRangeResults = value; }
        }
        /// <summary>取得した連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報のコレクションモデル</summary>
        public System.Collections.ObjectModel.Collection<TimeLineColErrorResult> TimeLineColErrorResults
        {
            // SelectTimeLineColErrorExecTrans fills this with at most one entry, the oldest for
            // the requested equipment.
            get { return _TimeLineColErrorResults; }
            set { _TimeLineColErrorResults = value; }
        }


        /// <summary>タイムライン情報を登録、検索するためのデータモデル</summary>
        public TimeLineInfoModel DataTimeLineInfoModel
        {
            get
            {
                // Built on first read, so this getter never returns null, and assigning null makes
                // the next read create a fresh default model. The T_TTL_SET insert, update, keyed
                // select and cutoff delete take their values from it, as does the address
                // pre-select (EquipmentId).
                if (_dataTimeLineInfoModel == null)
                {
                    _dataTimeLineInfoModel = new TimeLineInfoModel();
                }
                return _dataTimeLineInfoModel;
            }
            set { _dataTimeLineInfoModel = value; }
        }

        /// <summary>タイムライン情報を検索するためのパラメータ構造体データモデル</summary>
        public TimeLineInfoParam DataTimeLineInfoParam
        {
            get
            {
                // Read by GetTimeLineInfoExecTrans, which uses its IpAddress, Port, ChList, Start
                // and Fin. That method reads IpAddress.Length and ChList.Count, so a parameter
                // object holding a null IpAddress or ChList makes it throw.
                if (_dataTimeLineInfoParam == null)
                {
                    _dataTimeLineInfoParam = new TimeLineInfoParam();
                }
                return _dataTimeLineInfoParam;
            }
            set { _dataTimeLineInfoParam = value; }
        }
        /// <summary>取得したカメラ毎のタイムライン情報最古、最新時刻テーブルを取得するためのパラメータ構造体データモデル</summary>
        public TimeLineColRangeParam DataTimeLineColRangeParam
        {
            get
            {
                // Read by GetTimeLineColRangeExecTrans, which uses its IpAddress and PortNo as
                // optional filters. IpAddress.Length is read, so a null address makes that method
                // throw.
                if (_dataTimeLineColRangeParam == null)
                {
                    _dataTimeLineColRangeParam = new TimeLineColRangeParam();
                }
                return _dataTimeLineColRangeParam;
            }
            set { _dataTimeLineColRangeParam = value; }
        }

        /// <summary>取得したカメラ毎のタイムライン情報最古、最新時刻テーブルを格納するためのパラメータ構造体データモデル</summary>
        public TimeLineColRangeModel DataTimeLineColRangeModel
        {
            get
            {
                // Supplies EquipmentID, RecNo, PeriodStart and PeriodEnd to the T_TCOL_RANGE
                // selects, insert, update and deletes. In the select and in
                // DeleteTimeLineColRangeExecTrans, a negative RecNo means all record numbers of
                // the equipment.
                if (_dataTimeLineColRangeModel == null)
                {
                    _dataTimeLineColRangeModel = new TimeLineColRangeModel();
                }
                return _dataTimeLineColRangeModel;
            }
            set { _dataTimeLineColRangeModel = value; }
        }
        /// <summary>キャッシュの寿命を格納するためのパラメータ構造体データモデル</summary>
        public DateTime DataLifeTime
        {
            // Written by SelectLifetimeExecTrans and read by InsertLifeTimeExecTrans. Until either
            // the caller or a select sets it, it holds default(DateTime).
            get { return _dataLifeTime; }
            set { _dataLifeTime = value; }
        }
        /// <summary>取得した連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報を登録、検索するためのパラメータ構造体データモデル</summary>
        public TimeLineColErrorParam DataTimeLineColErrorParam
        {
            get
            {
                // Only EquipmentId is used, by SelectTimeLineColErrorExecTrans, to pick the
                // equipment whose oldest error entry is wanted.
                if (_dataTimeLineColErrorParam == null)
                {
                    _dataTimeLineColErrorParam = new TimeLineColErrorParam();
                }
                return _dataTimeLineColErrorParam;
            }
            set { _dataTimeLineColErrorParam = value; }
        }

        /// <summary>連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報を登録、検索するためのパラメータ構造体データモデル</summary>
        public TimeLineColErrorModel DataTimeLineColErrorModel
        {
            get
            {
                // Supplies GenerateTime, EquipmentId and the periods to the T_TCOL_ERROR insert,
                // and the matching fields to the three keyed or cutoff deletes.
                if (_dataTimeLineColErrorModel == null)
                {
                    _dataTimeLineColErrorModel = new TimeLineColErrorModel();
                }
                return _dataTimeLineColErrorModel;
            }
            set { _dataTimeLineColErrorModel = value; }
        }

        /// <summary>IPアドレス</summary>
        private string _equipIPAddress = "";

        #region

        /// <summary>
        /// SqlTimeLineInfo クラスのインスタンスを初期化します。
        /// </summary>
        public SqlTimeLineInfo()
        {
            // Creates the nine commands and binds them to the designer connection. Every ExecTrans
            // method dereferences one of these commands, so they must exist before any call.
            InitializeComponent();
        }

        #endregion

        #region タイムライン情報登録

        /// <summary>
        /// Sqlを実行し、クラスのSqlTimeLineInfoを更新します。
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void RegisterTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Inserts one T_TTL_SET row from DataTimeLineInfoModel, retrying while the database is
            // busy.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans()");

            // These locals are used only to build the failure message after the last busy attempt.
            // The method never assigns them again, so that message carries these initial values
            // after the exception text.
            string ipAddress = "--";
            string fin = "--";
            string version = "--";
            string rate = "--";
            string dst = null;
            string eventX = null;
            string format = "--";
            int port = 0;
            int cameraId = 0;
            int tzn = 0;
            int quality = 0;
            int ftext = 0;
            bool av = false;
            SQLiteDataReader reader = null;
            // All sixteen columns come from DataTimeLineInfoModel. The ALARM column takes the
            // model's Alm property, and AV takes Av.
            string sqlTextlb = "INSERT INTO T_TTL_SET        (PORT, CH, EQUIPMENT_ID, CAMERA_ID, START, FIN, TZN, INTERVAL, DST, EVENT, FORMAT, QUALITY, RATE, FTEXT, ALARM, AV) VALUES (@port, @ch, @equipmentId, @cameraId, @start, @fin, @tzn, @interval, @dst,@event, @format, @quality, @rate, @ftext, @alarm, @av)";

            // SQL文の作成
            SQLiteCommand command = sqlInsertTimeLineInfo;
            // The command is shared with UpdateTimeLineInfoExecTrans, so any parameters left by
            // the previous statement are removed before this method adds its own set.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            // Parameters are added by name and then assigned by the same names below, so any name
            // added here must match its placeholder in the INSERT text exactly.
            command.Parameters.Add("@port", DbType.Int32);
            command.Parameters.Add("@ch", DbType.Int32);
            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@cameraId", DbType.Int32);
            command.Parameters.Add("@start", DbType.DateTime);
            command.Parameters.Add("@fin", DbType.DateTime);
            // Text columns are declared with fixed widths: TZN 5, DST 1, EVENT 3, FORMAT 3, RATE
            // 4, ALARM 2 and AV 1 characters. The model's strings are bound as they are.
            command.Parameters.Add("@tzn", DbType.StringFixedLength, 5);
            command.Parameters.Add("@interval", DbType.Int32);
            command.Parameters.Add("@dst", DbType.StringFixedLength, 1);
            command.Parameters.Add("@event", DbType.StringFixedLength, 3);
            command.Parameters.Add("@format", DbType.StringFixedLength, 3);
            command.Parameters.Add("@quality", DbType.Int32);
            command.Parameters.Add("@rate", DbType.StringFixedLength, 4);
            command.Parameters.Add("@ftext", DbType.Int32);
            command.Parameters.Add("@alarm", DbType.StringFixedLength, 2);
            command.Parameters.Add("@av", DbType.StringFixedLength, 1);

            // Values are read from the lazily created model, so an insert made without setting the
            // model first writes a row of its default values.
            command.Parameters["@port"].Value = DataTimeLineInfoModel.Port;
            command.Parameters["@ch"].Value = DataTimeLineInfoModel.Ch;
            command.Parameters["@equipmentId"].Value = DataTimeLineInfoModel.EquipmentId;
            command.Parameters["@cameraId"].Value = DataTimeLineInfoModel.CameraId;
            // START, together with EQUIPMENT_ID, CAMERA_ID and EVENT, is the key that
            // UpdateTimeLineInfoExecTrans and SelectTimeLineInfoExecTrans match on with equality.
            // A later lookup must therefore pass exactly the same Start value.
            command.Parameters["@start"].Value = DataTimeLineInfoModel.Start;
            command.Parameters["@fin"].Value = DataTimeLineInfoModel.Fin;
            command.Parameters["@tzn"].Value = DataTimeLineInfoModel.Tzn;
            command.Parameters["@interval"].Value = DataTimeLineInfoModel.Interval;
            command.Parameters["@dst"].Value = DataTimeLineInfoModel.Dst;
            command.Parameters["@event"].Value = DataTimeLineInfoModel.Event;
            command.Parameters["@format"].Value = DataTimeLineInfoModel.Format;
            command.Parameters["@quality"].Value = DataTimeLineInfoModel.Quality;
            command.Parameters["@rate"].Value = DataTimeLineInfoModel.Rate;
            command.Parameters["@ftext"].Value = DataTimeLineInfoModel.Ftext;
            command.Parameters["@alarm"].Value = DataTimeLineInfoModel.Alm;
            command.Parameters["@av"].Value = DataTimeLineInfoModel.Av;

            // Ten seconds per attempt. The value stays on the shared command for later methods
            // that set none.
            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                // The null check runs only after the command has been filled, so a null connection
                // still leaves this method's SQL and parameters on the shared command.
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                // Each attempt reruns the same command unchanged. A successful run breaks out of
                // the loop at once; finally still runs and closes the returned reader.
                try
                {
                    APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The INSERT is sent through ExecQuery, which returns a reader. Nothing is
                    // read from it, and it is closed in finally.
                    reader = connection.ExecQuery(command, 0, 1000);

                    // クエリが成功した場合、ループを終了する
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        // Any SQLite error other than Busy is logged at INFO level and rethrown at
                        // once, without further attempts.
                        APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // The busy failure at i == RETRY_COUNT is the 19th, and it ends the method:
                    // the combined message is logged at ERROR level and the exception is rethrown.
                    // Earlier busy failures reach continue.
                    if (i == RETRY_COUNT)
                    {
                        // The message is the exception text with the DST value appended directly
                        // after it, followed by the other locals, each preceded by a '|'
                        // separator.
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        parmErr.Append(dst);
                        parmErr.Append("|").Append(ipAddress);
                        parmErr.Append("|").Append(port);
                        parmErr.Append("|").Append(cameraId);
                        parmErr.Append("|").Append(rate);
                        parmErr.Append("|").Append(version);
                        parmErr.Append("|").Append(fin);
                        parmErr.Append("|").Append(av);
                        parmErr.Append("|").Append(tzn);
                        parmErr.Append("|").Append(eventX);
                        parmErr.Append("|").Append(format);
                        parmErr.Append("|").Append(quality);
                        parmErr.Append("|").Append(ftext);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    // Starts the next attempt right after finally has run, with no pause in
                    // between.
                    continue;
                }
                finally
                {
                    // reader is assigned only when ExecQuery returns. On a failed attempt it is
                    // still null and nothing is closed; after the success it is closed here.
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのRegisterTimelineInfoを更新
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void UpdateTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans()");

            // These locals only feed the failure message after the last busy attempt. They keep
            // the values set here.
            string ipAddress = "--";
            string fin = "--";
            string version = "--";
            string rate = "--";
            string dst = null;
            string eventX = null;
            string format = "--";
            int port = 0;
            int cameraId = 0;
            int tzn = 0;
            int quality = 0;
            int ftext = 0;
            bool av = false;
            SQLiteDataReader reader = null;
            // Updates the row keyed by EQUIPMENT_ID, CAMERA_ID, START and EVENT, replacing the
            // twelve other columns. If no row has that key, the UPDATE changes nothing and raises
            // no error, so the caller gets no sign that nothing was updated.
            string sqlTextlb = "UPDATE T_TTL_SET SET        PORT = @port,        CH = @ch,        FIN = @fin,        TZN = @tzn,        INTERVAL = @interval,        DST = @dst,        FORMAT = @format,        QUALITY = @quality,        RATE = @rate,        FTEXT = @ftext,        ALARM = @alarm,        AV = @av  WHERE EQUIPMENT_ID = @equipmentId    AND CAMERA_ID = @cameraId    AND START = @start    AND EVENT = @event ";

            // SQL文の作成
            SQLiteCommand command = sqlInsertTimeLineInfo;
            // This method uses the same command object as the insert, so the insert's parameters
            // are removed here before the same sixteen names are added again.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            // All sixteen parameters are bound. The four key fields appear only in WHERE and are
            // never written.
            command.Parameters.Add("@port", DbType.Int32);
            command.Parameters.Add("@ch", DbType.Int32);
            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@cameraId", DbType.Int32);
            command.Parameters.Add("@start", DbType.DateTime);
            command.Parameters.Add("@fin", DbType.DateTime);
            command.Parameters.Add("@tzn", DbType.StringFixedLength, 5);
            command.Parameters.Add("@interval", DbType.Int32);
            command.Parameters.Add("@dst", DbType.StringFixedLength, 1);
            command.Parameters.Add("@event", DbType.StringFixedLength, 3);
            command.Parameters.Add("@format", DbType.StringFixedLength, 3);
            command.Parameters.Add("@quality", DbType.Int32);
            command.Parameters.Add("@rate", DbType.StringFixedLength, 4);
            command.Parameters.Add("@ftext", DbType.Int32);
            command.Parameters.Add("@alarm", DbType.StringFixedLength, 2);
            command.Parameters.Add("@av", DbType.StringFixedLength, 1);

            // The port, channel and other non-key fields replace the stored values completely, so
            // fields the caller leaves at model defaults overwrite the row with those defaults.
            command.Parameters["@port"].Value = DataTimeLineInfoModel.Port;
            command.Parameters["@ch"].Value = DataTimeLineInfoModel.Ch;
            command.Parameters["@equipmentId"].Value = DataTimeLineInfoModel.EquipmentId;
            command.Parameters["@cameraId"].Value = DataTimeLineInfoModel.CameraId;
            // The WHERE clause compares START by equality, so this value must equal the stored
            // START exactly or the row is not touched.
            command.Parameters["@start"].Value = DataTimeLineInfoModel.Start;
            command.Parameters["@fin"].Value = DataTimeLineInfoModel.Fin;
            command.Parameters["@tzn"].Value = DataTimeLineInfoModel.Tzn;
            command.Parameters["@interval"].Value = DataTimeLineInfoModel.Interval;
            command.Parameters["@dst"].Value = DataTimeLineInfoModel.Dst;
            command.Parameters["@event"].Value = DataTimeLineInfoModel.Event;
            command.Parameters["@format"].Value = DataTimeLineInfoModel.Format;
            command.Parameters["@quality"].Value = DataTimeLineInfoModel.Quality;
            command.Parameters["@rate"].Value = DataTimeLineInfoModel.Rate;
            command.Parameters["@ftext"].Value = DataTimeLineInfoModel.Ftext;
            command.Parameters["@alarm"].Value = DataTimeLineInfoModel.Alm;
            command.Parameters["@av"].Value = DataTimeLineInfoModel.Av;

            // Ten-second timeout for each attempt, the same as the insert.
            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                // As in the insert, the connection is checked only after the shared command has
                // been prepared.
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                // Same retry scheme as RegisterTimeLineInfoExecTrans: up to 19 attempts while the
                // database is busy, and a break on the first success.
                try
                {
                    APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The UPDATE also runs through ExecQuery; the returned reader is only closed.
                    reader = connection.ExecQuery(command, 0, 1000);

                    // クエリが成功した場合、ループを終了する
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        // A non-busy error is logged at INFO level and rethrown on the first
                        // occurrence.
                        APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // The 19th busy failure ends the method with an ERROR log and a rethrow.
                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        parmErr.Append(dst);
                        parmErr.Append("|").Append(ipAddress);
                        parmErr.Append("|").Append(port);
                        parmErr.Append("|").Append(cameraId);
                        parmErr.Append("|").Append(rate);
                        parmErr.Append("|").Append(version);
                        parmErr.Append("|").Append(fin);
                        parmErr.Append("|").Append(av);
                        parmErr.Append("|").Append(tzn);
                        parmErr.Append("|").Append(eventX);
                        parmErr.Append("|").Append(format);
                        parmErr.Append("|").Append(quality);
                        parmErr.Append("|").Append(ftext);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.RegisterTimeLineInfoExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    // Goes straight to the next attempt once finally has run.
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        #endregion

        #region タイムライン情報削除

        /// <summary>
        /// Sqlを実行し、クラスのSpecificTimeLineInfoを削除します。
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteSpecificTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Deletes every T_TTL_SET row whose FIN is earlier than DataTimeLineInfoModel.Start,
            // in one run without a busy retry.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteSpecificTimeLineInfoExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineInfo;
            // The statement is assembled as plain text; no parameters are used.
            System.Text.StringBuilder strQuery = new System.Text.StringBuilder();

            // The cutoff is written into the SQL text as a quoted string, using the sortable "s"
            // pattern of Convert.ToDateTime(Start). SQLite compares FIN with that string, and a
            // row whose FIN equals the cutoff is kept because the test is strictly less than.
            strQuery.Append(" DELETE ");
            strQuery.Append(" FROM ");
            strQuery.Append(" T_TTL_SET ");
            strQuery.Append(" WHERE ");
            // 終了時間が、指定された開始時間より古い記録情報は削除
            strQuery.Append(" FIN < '" + Convert.ToDateTime(DataTimeLineInfoModel.Start).ToString("s") + "'");

            // コマンドテキストにSQL文を設定
            command.CommandText = strQuery.ToString();

            // 接続をつくるチェック
            if (connection == null)
            {
                // Checked after CommandText has been set, as in the other methods.
                throw new ArgumentNullException("connection");
            }

            // SQLを実行
            try
            {
                // Runs once through ExecCommand. Unlike the single-row writes there is no busy
                // retry, so a busy database surfaces as the rethrown SQLiteException.
                connection.ExecCommand(command, 0, 1000);

            }
            catch (SQLiteException ex)
            {
                // The error is logged at ERROR level with the full exception text before it is
                // rethrown.
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteSpecificTimeLineInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのAllTimelineInfoを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteAllTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Empties T_TTL_SET in a single run, with no retry.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteAllTimeLineInfoExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineInfo;
            System.Text.StringBuilder strQuery = new System.Text.StringBuilder();

            // No WHERE clause, so every row is removed, whatever the model holds.
            strQuery.Append(" DELETE ");
            strQuery.Append(" FROM ");
            strQuery.Append(" T_TTL_SET ");


            // コマンドテキストにSQL文を設定
            command.CommandText = strQuery.ToString();

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行
            try
            {
                // Executed once through ExecCommand; an SQL failure is logged and rethrown.
                connection.ExecCommand(command, 0, 1000);

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteAllTimeLineInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのAllTimeLineColErrorを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteAllTimeLineColErrorExecTrans(SQLiteDBConnection connection)
        {
            // Empties T_TCOL_ERROR in a single run, with no retry.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteAllTimeLineColErrorExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineColError;
            System.Text.StringBuilder strQuery = new System.Text.StringBuilder();

            // The statement text has no placeholders, so the model's values play no part in it.
            strQuery.Append(" DELETE ");
            strQuery.Append(" FROM ");
            strQuery.Append(" T_TCOL_ERROR ");


            // コマンドテキストにSQL文を設定
            command.CommandText = strQuery.ToString();

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行
            try
            {
                // Executed once through ExecCommand; an SQL failure is logged and rethrown.
                connection.ExecCommand(command, 0, 1000);

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteAllTimeLineColErrorExecTrans() ex=" + ex.ToString());
                throw;
            }
        }
        #endregion

        #region タイムライン情報検索

        /// <summary>
        /// Sqlを実行し、クラスのTimelineInfoを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void SelectTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Reads the T_TTL_SET rows that match the full key in DataTimeLineInfoModel and stores
            // them in TimeLineInfoModels.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.TimeLineInfoExecTrans()");
            // Depends on PreSelectTimeLineInfoExecTrans having stored the equipment's address
            // first. When the address is empty, because it was never looked up or the equipment
            // has no row, the result is an empty collection and no query runs.
            if (_equipIPAddress.Length == 0)
            {
                _TimeLineInfoModels = new System.Collections.ObjectModel.Collection<TimeLineInfoModel>();
                return;
            }

            // Assigned only when ExecQuery returns, so finally closes a reader only if the query
            // actually ran.
            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            // The command is shared with five other read methods, so their parameters are removed
            // first.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // Selects by the full key (EQUIPMENT_ID, CAMERA_ID, START, EVENT). IP_ADDRESS is not a
            // T_TTL_SET column; it is the stored equipment address passed back through @ipAddress,
            // so every returned row carries it.
            string sqlTextTimeLineInfo = "SELECT @ipAddress AS IP_ADDRESS,        T_TTL_SET.PORT AS PORT,        T_TTL_SET.CH AS CH,        T_TTL_SET.EQUIPMENT_ID AS EQUIPMENT_ID,        T_TTL_SET.CAMERA_ID AS CAMERA_ID,        T_TTL_SET.START AS START,        T_TTL_SET.FIN AS FIN,        T_TTL_SET.TZN AS TZN,        T_TTL_SET.INTERVAL AS INTERVAL,        T_TTL_SET.DST AS DST,        T_TTL_SET.EVENT AS EVENT,        T_TTL_SET.FORMAT AS FORMAT,        T_TTL_SET.QUALITY AS QUALITY,        T_TTL_SET.RATE AS RATE,        T_TTL_SET.FTEXT AS FTEXT,        T_TTL_SET.ALARM AS ALARM,        T_TTL_SET.AV AS AV   FROM T_TTL_SET  WHERE T_TTL_SET.EQUIPMENT_ID = @equipmentId    AND T_TTL_SET.CAMERA_ID = @cameraId    AND T_TTL_SET.START = @start    AND T_TTL_SET.EVENT = @event ";

            // 接続をつくるチェック
            if (connection == null)
            {
                // The connection is checked after the early empty-address return, so that path
                // succeeds even with a null connection.
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextTimeLineInfo;

            // Create parameters for the SQL command 
            command.Parameters.Add("@ipAddress", DbType.String);
            // Only the four key fields and the echoed address are bound; the model's other fields
            // do not affect this query.
            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@cameraId", DbType.Int32);
            command.Parameters.Add("@start", DbType.DateTime);
            command.Parameters.Add("@event", DbType.StringFixedLength, 3);

            // パラメータの値
            command.Parameters["@ipAddress"].Value = _equipIPAddress;
            // EquipmentId should be the same one PreSelectTimeLineInfoExecTrans looked up;
            // otherwise the echoed address belongs to a different equipment.
            command.Parameters["@equipmentId"].Value = DataTimeLineInfoModel.EquipmentId;
            command.Parameters["@cameraId"].Value = DataTimeLineInfoModel.CameraId;
            command.Parameters["@start"].Value = DataTimeLineInfoModel.Start;
            command.Parameters["@event"].Value = DataTimeLineInfoModel.Event;

            // Ten-second timeout for this lookup.
            command.CommandTimeout = 10;

            try
            {
                // The result collection is replaced only after ExecQuery returns, so an SQL error
                // leaves the previous contents of TimeLineInfoModels in place.
                reader = connection.ExecQuery(command, 0, 1000);
                _TimeLineInfoModels = new System.Collections.ObjectModel.Collection<TimeLineInfoModel>();

                // With no matching row the collection stays empty rather than null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        TimeLineInfoModel dataResult = new TimeLineInfoModel();

                        // Numeric columns go through Convert.ToInt32 and times through
                        // Convert.ToDateTime, so a NULL in any of them throws. That exception is
                        // not an SQLiteException, so it passes the catch below, while finally
                        // still closes the reader.
                        dataResult.IpAddress = reader["IP_ADDRESS"].ToString();
                        dataResult.Port = Convert.ToInt32(reader["PORT"]);
                        dataResult.Ch = Convert.ToInt32(reader["CH"]);
                        dataResult.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        dataResult.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);
                        dataResult.Start = Convert.ToDateTime(reader["START"]);
                        dataResult.Fin = Convert.ToDateTime(reader["FIN"]);
                        // Text columns are copied as strings; a NULL text column becomes an empty
                        // string through DBNull.ToString.
                        dataResult.Tzn = reader["TZN"].ToString(); //DBでのタイムゾーンは文字列として扱う
                        dataResult.Interval = Convert.ToInt32(reader["INTERVAL"]);
                        dataResult.Dst = reader["DST"].ToString(); //DBでのdstは文字列として扱う
                        dataResult.Event = reader["EVENT"].ToString(); //DBでのイベントは文字列として扱う
                        dataResult.Format = reader["FORMAT"].ToString(); //DBでのータフォーマットは文字列として扱う
                        dataResult.Quality = Convert.ToInt32(reader["QUALITY"]);
                        dataResult.Rate = reader["RATE"].ToString(); //DBでのレートは文字列として扱う
                        dataResult.Ftext = Convert.ToInt32(reader["FTEXT"]);
                        dataResult.Alm = reader["ALARM"].ToString(); //DBでのアラームは文字列として扱う
                        dataResult.Av = reader["AV"].ToString();
                        // With a full-key match, usually at most one row is added, but every
                        // returned row is kept.
                        _TimeLineInfoModels.Add(dataResult);

                    }
                }
            }
            catch (SQLiteException ex)
            {
                // SQL errors are logged at ERROR level and rethrown to the caller.
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Closes the reader whether the rows were read or an exception is on its way out.
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、設備のIPアドレスを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void PreSelectTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Stores the IP address of DataTimeLineInfoModel.EquipmentId in a private field, for
            // SelectTimeLineInfoExecTrans to read.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.TimeLineInfoExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            // Shares its command with the other read methods, so parameters left by them are
            // removed.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // Reads IP_ADDRESS from T_MEQUIPMENT for one equipment id. SelectTimeLineInfoExecTrans
            // needs this value, so this method must run first, with the same model.
            string sqlTextPreSelectTimeLineInfo = "SELECT T_MEQUIPMENT.IP_ADDRESS AS IP_ADDRESS   FROM T_MEQUIPMENT  WHERE T_MEQUIPMENT.EQUIPMENT_ID = @equipmentId ";

            // 接続をつくるチェック
            if (connection == null)
            {
                // Thrown before the stored address is cleared, so with a null connection the
                // previous address survives.
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextPreSelectTimeLineInfo;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);

            // Uses the same EquipmentId that the later keyed select binds.
            command.Parameters["@equipmentId"].Value = DataTimeLineInfoModel.EquipmentId;

            command.CommandTimeout = 10;

            try
            {
                // Cleared before the query, so a missing equipment row or a failed query leaves
                // the address empty rather than keeping the previous equipment's address.
                _equipIPAddress = "";
                // An SQL error here leaves the address empty, so a following
                // SelectTimeLineInfoExecTrans returns an empty collection.
                reader = connection.ExecQuery(command, 0, 1000);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Only the first row is used. A NULL IP_ADDRESS becomes an empty string,
                        // which SelectTimeLineInfoExecTrans treats as no address.
                        _equipIPAddress = reader["IP_ADDRESS"].ToString();
                        break;
                    }
                }
            }
            catch (SQLiteException ex)
            {
                // Logged and rethrown like the other lookups.
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、タイムライン情報の件数と最古の終了時刻を検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void SelectTimeLineInfoStatusExecTrans(SQLiteDBConnection connection)
        {
            // Reports how many T_TTL_SET rows have a FIN and the earliest FIN, as one model in
            // TimeLineInfoModels.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.TimeLineInfoExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // COUNT(FIN) counts rows with a non-NULL FIN, and MIN(FIN) is the earliest of those.
            // An aggregate without GROUP BY always returns exactly one row, even for an empty
            // table, with count 0 and a NULL minimum.
            string sqlTextTimeLineInfoStatus = "SELECT COUNT(FIN) AS REC_CNT,        MIN(FIN) AS OLDEST_FIN   FROM T_TTL_SET ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // コマンドテキストにSQL文を設定
            command.CommandText = sqlTextTimeLineInfoStatus;

            // タイムアウトを設定
            command.CommandTimeout = 30;



            // Runs with a 30-second timeout set just above, longer than the single-row lookups.
            try
            {
                reader = connection.ExecQuery(command, 0, 1000);
                // The result is one TimeLineInfoModel used only as a carrier: Ch holds the row
                // count and Fin the oldest finish time. Its other fields stay at their defaults.
                _TimeLineInfoModels = new System.Collections.ObjectModel.Collection<TimeLineInfoModel>();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        TimeLineInfoModel dataResult = new TimeLineInfoModel();

                        // Example: rows finishing at 10:00, 09:00 and 11:00 give Ch = 3 and,
                        // below, Fin = 09:00.
                        dataResult.Ch = Convert.ToInt32(reader["REC_CNT"]);
                        // The minimum is read only when the count is above zero, because with no
                        // rows MIN(FIN) is NULL and Convert.ToDateTime would throw. With a count
                        // of 0, the model keeps its default Fin.
                        if (dataResult.Ch > 0)
                        {
                            dataResult.Fin = Convert.ToDateTime(reader["OLDEST_FIN"]);
                        }
                        // Only the single aggregate row exists, so break simply ends the read.
                        _TimeLineInfoModels.Add(dataResult);
                        break;

                    }
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineInfoStatusExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimelineInfoを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void GetTimeLineInfoExecTrans(SQLiteDBConnection connection)
        {
            // Searches T_TTL_SET for every loaded equipment within the DataTimeLineInfoParam time
            // window, with optional address, port and channel filters, and stores the decoded rows
            // in TimeLineInfoResults.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.TimeLineInfoExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            // Shares its command with the other read methods, so their parameters are removed here
            // and again for each equipment.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // The inner SELECT tags each T_TTL_SET row of one equipment with that equipment's
            // address (@equipmentipadr), so the outer WHERE can filter on A.IP_ADDRESS. The text
            // always ends with WHERE; the optional filters below each end in AND, and the
            // time-window clause completes the statement.
            string sqlTextTimeLineInfo = "SELECT A.*   FROM (SELECT @equipmentipadr AS IP_ADDRESS,                T_TTL_SET.PORT AS PORT,                T_TTL_SET.CH AS CH,                T_TTL_SET.EQUIPMENT_ID AS EQUIPMENT_ID,                T_TTL_SET.CAMERA_ID AS CAMERA_ID,                T_TTL_SET.START AS START,                T_TTL_SET.FIN AS FIN,                T_TTL_SET.TZN AS TZN,                T_TTL_SET.INTERVAL AS INTERVAL,                T_TTL_SET.DST AS DST,                T_TTL_SET.EVENT AS EVENT,                T_TTL_SET.FORMAT AS FORMAT,                T_TTL_SET.QUALITY AS QUALITY,                T_TTL_SET.RATE AS RATE,                T_TTL_SET.FTEXT AS FTEXT,                T_TTL_SET.ALARM AS ALARM,                T_TTL_SET.AV AS AV           FROM T_TTL_SET          WHERE T_TTL_SET.EQUIPMENT_ID = @equipmentid        ) AS A  WHERE ";
            // A non-empty IpAddress keeps only equipment whose address equals it, because
            // A.IP_ADDRESS is the same constant for every row of one run. An empty address adds no
            // filter.
            if (DataTimeLineInfoParam.IpAddress.Length > 0)
            {
                sqlTextTimeLineInfo = sqlTextTimeLineInfo + "       A.IP_ADDRESS = @ipaddress AND ";
            }

            // A port from 0 to 65535 becomes a filter. Any value outside that range, such as -1,
            // means any port.
            if ((DataTimeLineInfoParam.Port >= 0) && (DataTimeLineInfoParam.Port <= 65535))
            {
                sqlTextTimeLineInfo = sqlTextTimeLineInfo + "       A.PORT = @port AND ";
            }

            // Channel numbers are written into the SQL text as an IN list rather than bound as
            // parameters, and an empty ChList adds no channel filter. Example: ChList {1, 3} gives
            // "A.CH IN ( 1, 3 ) AND ".
            if (DataTimeLineInfoParam.ChList.Count > 0)
            {
                sqlTextTimeLineInfo = sqlTextTimeLineInfo + "       A.CH IN ( ";
                // The list is built once, before the equipment loop, so every equipment is
                // filtered by the same channels.
                for (int i = 0; i < DataTimeLineInfoParam.ChList.Count; i++)
                {
                    // A comma goes before every entry except the first.
                    if (i > 0)
                        sqlTextTimeLineInfo = sqlTextTimeLineInfo + ", ";
                    sqlTextTimeLineInfo = sqlTextTimeLineInfo + DataTimeLineInfoParam.ChList[i].ToString();
                }
                sqlTextTimeLineInfo = sqlTextTimeLineInfo + " ) AND ";
            }
            // Keeps rows that overlap the window: a START inside [start, fin), a FIN inside
            // (start, fin], or a span covering the whole window. For a 10:00–11:00 window,
            // 09:30–10:15 matches by its FIN and 09:00–12:00 by spanning, while 11:00–11:30
            // matches none of the three tests. Rows are ordered by start, then address, port,
            // channel and event.
            sqlTextTimeLineInfo = sqlTextTimeLineInfo + "       (    (A.START >= @start AND A.START < @fin) OR             (A.FIN > @start AND A.FIN <= @fin) OR             (    (A.START < @start) AND                  (A.FIN > @fin)))  ORDER BY A.START ASC, A.IP_ADDRESS ASC, A.PORT ASC, A.CH ASC, A.EVENT ASC";
            // 接続をつくるチェック
            if (connection == null)
            {
                // Checked after the SQL text is built and before the result collection is
                // replaced.
                throw new ArgumentNullException("connection");
            }

            // コレクションを作成し、取得情報を格納する
            _TimeLineInfoResults = new System.Collections.ObjectModel.Collection<TimeLineInfoResult>();
            // Needs _EquipmentModels from GetEquipmentInfoExecTrans or GetEquipmentInfo2ExecTrans;
            // if neither has run, the list is null and foreach throws NullReferenceException. The
            // query runs once per equipment and all rows go into one collection, so the list is
            // ordered within each equipment, not by START across all of them.
            foreach (EquipmentModel equip in _EquipmentModels)
            {
                // Set up the command
                command.CommandText = sqlTextTimeLineInfo;

                // Create parameters for the SQL command 
                command.Parameters.Clear();
                // Parameters are rebuilt for each equipment. @ipaddress and @port are bound every
                // time, whether or not the text built above uses them.
                command.Parameters.Add("@equipmentid", DbType.Int32);
                // The equipment's own address fills the tag column that the optional address
                // filter compares against.
                command.Parameters.Add("@equipmentipadr", DbType.StringFixedLength, 255);
                command.Parameters.Add("@ipaddress", DbType.StringFixedLength, 255);
                command.Parameters.Add("@port", DbType.Int32);
                command.Parameters.Add("@start", DbType.DateTime);
                command.Parameters.Add("@fin", DbType.DateTime);

                // パラメータの値
                command.Parameters["@equipmentid"].Value = equip.EquipmentId;
                // Taken from the loaded equipment list, so the address is whatever T_MEQUIPMENT
                // held when that list was read.
                command.Parameters["@equipmentipadr"].Value = equip.IPAddress;
                // The same filter values are bound for every equipment; only the equipment id and
                // address change between runs.
                command.Parameters["@ipaddress"].Value = DataTimeLineInfoParam.IpAddress;
                command.Parameters["@port"].Value = DataTimeLineInfoParam.Port;
                command.Parameters["@start"].Value = DataTimeLineInfoParam.Start;
                command.Parameters["@fin"].Value = DataTimeLineInfoParam.Fin;

                // 60 seconds for each equipment's query, because the window search can scan many
                // rows.
                command.CommandTimeout = 60;

                // Each equipment's query has its own try, so finally closes that equipment's
                // reader before the next query.
                try
                {
                    // An SQLiteException on any equipment ends the whole method. Rows already read
                    // for earlier equipment stay in TimeLineInfoResults, since the collection was
                    // created before the loop.
                    reader = connection.ExecQuery(command, 0, 1000);

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string sData = "";
                            int iData = 0;
                            TimeLineInfoResult dataResult = new TimeLineInfoResult();

                            // IP_ADDRESS is the equipment address bound through @equipmentipadr,
                            // not a stored column.
                            dataResult.IpAddress = reader["IP_ADDRESS"].ToString();
                            dataResult.Port = Convert.ToInt32(reader["PORT"]);
                            dataResult.Ch = Convert.ToInt32(reader["CH"]);
                            dataResult.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);
                            dataResult.Start = Convert.ToDateTime(reader["START"]);
                            dataResult.Fin = Convert.ToDateTime(reader["FIN"]);
                            //DBでのタイムゾーンは文字列として扱う（分）
                            sData = reader["TZN"].ToString();
                            // TZN is stored as signed hhmm text. int.Parse gives
                            // hours*100+minutes, and the next two lines turn that into minutes.
                            // "0900" gives 900, so 9*60 + 0 = 540; "-0530" gives -530, so -5*60 +
                            // (-530 - -500) = -330, because integer division truncates toward
                            // zero. A non-numeric TZN throws FormatException, which the
                            // SQLiteException catch does not handle.
                            iData = int.Parse(sData);
                            // The first term is whole hours in minutes; the next line adds the
                            // remaining minutes, which keep the sign of the input.
                            dataResult.Tzn = iData / 100 * 60;
                            dataResult.Tzn = dataResult.Tzn + (iData - (iData / 100 * 100));

                            dataResult.Interval = Convert.ToInt32(reader["INTERVAL"]);
                            // "S" is the only value read as daylight saving; any other text,
                            // including an empty or NULL column, gives false.
                            sData = reader["DST"].ToString();
                            //DBでのdstは文字列として扱う
                            if (sData == "S")
                            {
                                dataResult.Dst = true;
                            }
                            else
                            {
                                dataResult.Dst = false;
                            }
                            // EVENT codes map to EventType values, and any code not listed,
                            // including an empty column, becomes EventType.NONE.
                            sData = reader["EVENT"].ToString();
                            //DBでのイベントは文字列として扱う
                            switch (sData)
                            {
                                // Each case compares the whole string exactly, so case and padding
                                // must match the stored code.
                                case "MAN":
                                    dataResult.Event = EventType.MANUAL;
                                    break;
                                case "SCH":
                                    dataResult.Event = EventType.SCHEDULED;
                                    break;
                                case "CAM":
                                    dataResult.Event = EventType.CAMERA;
                                    break;
                                case "COM":
                                    dataResult.Event = EventType.COMMAND;
                                    break;
                                case "TRM":
                                    dataResult.Event = EventType.TRANSMISSION;
                                    break;
                                case "EMR":
                                    dataResult.Event = EventType.EMERGENCY;
                                    break;
                                case "PRE":
                                    dataResult.Event = EventType.EMRPRE;
                                    break;
                                case "LOS":
                                    dataResult.Event = EventType.CAMLOSS;
                                    break;
                                case "SD":
                                    dataResult.Event = EventType.SDMANAGE;
                                    break;
                                case "VMD":
                                    dataResult.Event = EventType.VMD;
                                    break;
                                case "EVL":
                                    dataResult.Event = EventType.EVENTLOG;
                                    break;
                                case "CMT":
                                    dataResult.Event = EventType.CALLING;
                                    break;
                                case "CRM":
                                    dataResult.Event = EventType.CALLRESPONSE;
                                    break;
                                case "CST":
                                    dataResult.Event = EventType.CALLSTART;
                                    break;
                                case "CDR":
                                    dataResult.Event = EventType.CALLEND;
                                    break;
                                case "CTR":
                                    dataResult.Event = EventType.CALLTRANSMISSION;
                                    break;
                                // The sixteen codes SW1 to SW9 and S10 to S16 all map to
                                // EventType.GPIO, so which of them was stored is not kept in the
                                // result.
                                case "SW1":
                                case "SW2":
                                case "SW3":
                                case "SW4":
                                case "SW5":
                                case "SW6":
                                case "SW7":
                                case "SW8":
                                case "SW9":
                                case "S10":
                                case "S11":
                                case "S12":
                                case "S13":
                                case "S14":
                                case "S15":
                                case "S16":
                                    dataResult.Event = EventType.GPIO;
                                    break;
                                // Unknown codes are kept as rows with NONE rather than being
                                // dropped.
                                default:
                                    dataResult.Event = EventType.NONE;
                                    break;
                            }
                            dataResult.Format = reader["FORMAT"].ToString(); //DBでのータフォーマットは文字列として扱う
                            dataResult.Quality = Convert.ToInt32(reader["QUALITY"]);
                            dataResult.Rate = reader["RATE"].ToString(); //DBでのレートは文字列として扱う
                            dataResult.Ftext = Convert.ToInt32(reader["FTEXT"]);
                            dataResult.Alm = reader["ALARM"].ToString(); //DBでのアラームは文字列として扱う
                            dataResult.Av = reader["AV"].ToString();
                            // Rows are appended in the order of the query's ORDER BY for this
                            // equipment, after any rows of equipment read earlier.
                            _TimeLineInfoResults.Add(dataResult);

                        }
                    }
                    // Ends this equipment's pass. The finally block still closes its reader before
                    // the next equipment's query runs.
                    continue;
                }
                catch (SQLiteException ex)
                {
                    // Logged with the full exception text, then rethrown; the remaining equipment
                    // are not queried.
                    APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.GetTimeLineInfoExecTrans() ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    // Runs for every equipment, so each reader is closed before the command is run
                    // again.
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、設備情報を検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void GetEquipmentInfoExecTrans(SQLiteDBConnection connection)
        {
            // Loads every equipment id and IP address into _EquipmentModels for the per-equipment
            // loop of GetTimeLineInfoExecTrans.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.GetEquipmentInfoExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            // Shares its command with the T_TTL_SET reads, so their parameters are removed first.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // Reads every T_MEQUIPMENT row without a filter. HttpPortNo is not set here, so
            // GetTimeLineColRangeExecTrans, which binds that port, needs
            // GetEquipmentInfo2ExecTrans instead.
            string sqlTextEquipmentInfo = "SELECT T_MEQUIPMENT.EQUIPMENT_ID,        T_MEQUIPMENT.IP_ADDRESS   FROM T_MEQUIPMENT ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // コマンドテキストにSQL文を設定
            command.CommandText = sqlTextEquipmentInfo;

            // タイムアウトを設定
            command.CommandTimeout = 60;


            try
            {
                reader = connection.ExecQuery(command, 0, 1000);
                // The list is replaced only after the query returns, so an SQL error keeps the
                // previous equipment list.
                _EquipmentModels = new System.Collections.ObjectModel.Collection<EquipmentModel>();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var dataResult = new EquipmentModel();

                        // A NULL EQUIPMENT_ID would make Convert.ToInt32 throw; that exception is
                        // not caught by the SQLiteException handler.
                        dataResult.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        // A NULL address becomes an empty string, which then tags that equipment's
                        // rows in the window search.
                        dataResult.IPAddress = reader["IP_ADDRESS"].ToString();
                        _EquipmentModels.Add(dataResult);

                    }
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.GetEquipmentInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        #endregion

        #region タイムライン情報（影1）検索

        /// <summary>
        /// Sqlを実行し、クラスのSelectNewestTimeLineColRangeを検索します。
        /// 指定されたパラメータ情報を
        /// 使用して検索を行います。
        /// </summary>
        /// <param name="connection">AsTlDB DBConnectionObject</param>
        public void SelectNewestTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Puts the T_TCOL_RANGE row with the highest RECNO for
            // DataTimeLineColRangeModel.EquipmentID into TimeLineColRangeModels.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.SelectNewestTimeLineColRangeExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            // The SQL joins T_TCOL_RANGE to a MAX(RECNO) subquery for the same equipment. Example:
            // RECNO 1, 2 and 5 return the row with 5. With no rows for the equipment the maximum
            // is NULL, the join matches nothing, and the collection comes back empty.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SQL文 最新レコードだけを返す
            string sqlkText_ENewestTimeLineColRange = "SELECT T_TCOL_RANGE.*   FROM T_TCOL_RANGE,        (         SELECT MAX(T_TCOL_RANGE.RECNO) AS RECNO           FROM T_TCOL_RANGE          WHERE T_TCOL_RANGE.EQUIPMENT_ID = @equipmentId        ) AS A  WHERE T_TCOL_RANGE.EQUIPMENT_ID = @equipmentId    AND T_TCOL_RANGE.RECNO = A.RECNO ";

            // 接続をつくるチェック
            if (connection == null)
            {
                // Thrown before any result is replaced, so TimeLineColRangeModels keeps its
                // previous contents.
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlkText_ENewestTimeLineColRange;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);

            // パラメータの値
            command.Parameters["@equipmentId"].Value = DataTimeLineColRangeModel.EquipmentID;

            // No CommandTimeout is set here, so the last value left on this shared command
            // applies.
            try
            {
                // SQLを実行し、結果を取得する
                reader = connection.ExecQuery(command, 0, 1000);

                // 取得結果をコレクションに追加（最新レコードだけ））                
                _TimeLineColRangeModels = new System.Collections.ObjectModel.Collection<TimeLineColRangeModel>();
                // Only the first row is kept, so if two rows share the maximum RECNO for one
                // equipment, the one SQLite returns first wins.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A NULL in any period column makes Convert.ToDateTime throw past the
                        // SQLiteException handler; finally still closes the reader.
                        TimeLineColRangeModel dataResult = new TimeLineColRangeModel();
                        dataResult.EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        dataResult.RecNo = Convert.ToInt32(reader["RECNO"]);
                        dataResult.PeriodStart = Convert.ToDateTime(reader["PERIOD_START"]);
                        dataResult.PeriodEnd = Convert.ToDateTime(reader["PERIOD_END"]);
                        _TimeLineColRangeModels.Add(dataResult);
                        // Stops after one row, so the collection holds zero or one entry.
                        break;
                    }
                }

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectNewestTimeLineColRangeExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、T_TCOL_RANGEに登録されている設備IDの一覧を検索
        /// </summary>
        /// <param name="connection">AsTlDB DBConnectionObject</param>
        public void SelectTimeLineColRangeEquipmentIDListExecTrans(SQLiteDBConnection connection)
        {
            // Lists each equipment id that has at least one row in T_TCOL_RANGE.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.SelectNewestTimeLineColRangeExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            // Parameters from earlier users of this command are removed, though this query uses
            // none.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SQL文 
            string sqlkText_ETimeLineColRangeEquipmentIDList = "SELECT EQUIPMENT_ID   FROM T_TCOL_RANGE  GROUP BY EQUIPMENT_ID ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlkText_ETimeLineColRangeEquipmentIDList;

            // GROUP BY returns each EQUIPMENT_ID once, in whatever order SQLite gives the groups.
            try
            {
                // SQLを実行し、結果を取得する
                reader = connection.ExecQuery(command, 0, 1000);

                // 取得結果をコレクションに追加
                _TimeLineColRangeModels = new System.Collections.ObjectModel.Collection<TimeLineColRangeModel>();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Only EquipmentID is set; RecNo and the periods keep the model's
                        // defaults.
                        TimeLineColRangeModel dataResult = new TimeLineColRangeModel();
                        dataResult.EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        _TimeLineColRangeModels.Add(dataResult);
                    }
                }

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineColRangeEquipmentIDListExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimeLineColRangesを検索します。
        /// 指定されたパラメータ情報を
        /// 使用して検索
        /// </summary>
        /// <param name="connection">AsTlDB DBConnectionObject</param>
        public void SelectTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Reads the T_TCOL_RANGE rows of one equipment, or a single record number of it, into
            // TimeLineColRangeModels.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.SelectTimeLineColRangeExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SQL文 
            string sqlkText_ETimeLineColRange = "SELECT T_TCOL_RANGE.*   FROM T_TCOL_RANGE  WHERE T_TCOL_RANGE.EQUIPMENT_ID = @equipmentId";

            // A RecNo of 0 or more narrows the query to that record number; a negative RecNo
            // returns every range row of the equipment. Example: RecNo -1 returns all rows of the
            // equipment, while RecNo 4 returns only rows with RECNO 4.
            if (DataTimeLineColRangeModel.RecNo >= 0)
            {
                sqlkText_ETimeLineColRange = sqlkText_ETimeLineColRange + "   AND T_TCOL_RANGE.RECNO = @recno";
            }

            // 接続をつくるチェック
            if (connection == null)
            {
                // Thrown before the parameters are added, leaving the command with its new text
                // but no parameters.
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlkText_ETimeLineColRange;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);
            // @recno is bound in both cases, whether or not the text contains the placeholder.
            command.Parameters.Add("@recno", DbType.Int32);

            // パラメータの値
            command.Parameters["@equipmentId"].Value = DataTimeLineColRangeModel.EquipmentID;
            // The negative value is bound too when the filter is off; it is then not part of the
            // statement's condition.
            command.Parameters["@recno"].Value = DataTimeLineColRangeModel.RecNo;

            try
            {
                // SQLを実行し、結果を取得する
                reader = connection.ExecQuery(command, 0, 1000);

                // 取得結果をコレクションに追加                
                _TimeLineColRangeModels = new System.Collections.ObjectModel.Collection<TimeLineColRangeModel>();
                // With no matching rows the collection is empty rather than null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        TimeLineColRangeModel dataResult = new TimeLineColRangeModel();
                        dataResult.EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        dataResult.RecNo = Convert.ToInt32(reader["RECNO"]);
                        dataResult.PeriodStart = Convert.ToDateTime(reader["PERIOD_START"]);
                        dataResult.PeriodEnd = Convert.ToDateTime(reader["PERIOD_END"]);
                        _TimeLineColRangeModels.Add(dataResult);
                    }
                }

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineColRangeExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのGetTimelineColRangeを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void GetTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // For each loaded equipment, merges its T_TCOL_RANGE rows into one overall range and
            // stores the results in TimeLineColRangeResults.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.GetTimeLineColRangeExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // Collapses one equipment's rows into a single row: highest RECNO, earliest
            // PERIOD_START and latest PERIOD_END. Example: ranges 08:00–09:00 and 10:00–12:00 give
            // 08:00–12:00, with the gap included. The inner SELECT tags the rows with the
            // equipment's address and port, so the outer WHERE can filter on them.
            string sqlTextTimeLineColRange = "SELECT MAX(AA.RECNO) AS RECNO,        MIN(AA.PERIOD_START) AS PERIOD_START,        MAX(AA.PERIOD_END) AS PERIOD_END   FROM (SELECT @equipmentipadr AS IP_ADDRESS,                @equipmentportno AS PORT_NO,                T_TCOL_RANGE.RECNO AS RECNO,                T_TCOL_RANGE.PERIOD_START AS PERIOD_START,                T_TCOL_RANGE.PERIOD_END AS PERIOD_END           FROM T_TCOL_RANGE          WHERE T_TCOL_RANGE.EQUIPMENT_ID = @equipmentid        ) AS AA ";
            // WHERE is added only when at least one filter applies, and the branches below join
            // them with AND. With no filter, the aggregate covers all rows of the equipment.
            if ((DataTimeLineColRangeParam.IpAddress.Length > 0) ||
                ((DataTimeLineColRangeParam.PortNo >= 0) && (DataTimeLineColRangeParam.PortNo <= 65535)))
            {
                sqlTextTimeLineColRange = sqlTextTimeLineColRange + " WHERE ";
            }
            // A non-empty address keeps only equipment whose loaded address equals it; other
            // equipment produce only a NULL row.
            if (DataTimeLineColRangeParam.IpAddress.Length > 0)
            {
                sqlTextTimeLineColRange = sqlTextTimeLineColRange + "       AA.IP_ADDRESS = @ipAddress ";
                // PortNo is compared with the port that GetEquipmentInfo2ExecTrans chose for the
                // equipment, not with a T_TCOL_RANGE column. Values outside 0–65535 mean any port.
                if ((DataTimeLineColRangeParam.PortNo >= 0) && (DataTimeLineColRangeParam.PortNo <= 65535))
                {
                    sqlTextTimeLineColRange = sqlTextTimeLineColRange + "   AND AA.PORT_NO = @portNo ";
                }
            }
            else if ((DataTimeLineColRangeParam.PortNo >= 0) && (DataTimeLineColRangeParam.PortNo <= 65535))
            {
                // Port filter alone, when no address was given.
                sqlTextTimeLineColRange = sqlTextTimeLineColRange + "       AA.PORT_NO = @portNo ";
            }

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // コレクションを作成し、取得情報を格納する
            _TimeLineColRangeResults = new System.Collections.ObjectModel.Collection<TimeLineColRangeResult>();
            // Needs GetEquipmentInfo2ExecTrans first, because @equipmentportno takes each model's
            // HttpPortNo, which only that method fills. If no equipment list has been loaded, the
            // list is null and foreach throws NullReferenceException.
            foreach (EquipmentModel equip in _EquipmentModels)
            {
                // Set up the command
                command.CommandText = sqlTextTimeLineColRange;

                // Create parameters for the SQL command 
                command.Parameters.Clear();
                // Parameters are rebuilt for each equipment; the address and port filters are
                // bound even when the text does not use them.
                command.Parameters.Add("@equipmentid", DbType.Int32);
                command.Parameters.Add("@equipmentipadr", DbType.StringFixedLength, 255);
                command.Parameters.Add("@equipmentportno", DbType.Int32);
                command.Parameters.Add("@ipAddress", DbType.String);
                command.Parameters.Add("@portNo", DbType.Int32);

                // パラメータの値
                command.Parameters["@equipmentid"].Value = equip.EquipmentId;
                command.Parameters["@equipmentipadr"].Value = equip.IPAddress;
                // The equipment's chosen port, HTTP or FTP depending on its catalog name, fills
                // the PORT_NO tag column.
                command.Parameters["@equipmentportno"].Value = equip.HttpPortNo;
                command.Parameters["@ipAddress"].Value = DataTimeLineColRangeParam.IpAddress;
                // The same filter values are used for every equipment in the loop.
                command.Parameters["@portNo"].Value = DataTimeLineColRangeParam.PortNo;

                // Each equipment's query has its own try, so its reader is closed in finally
                // before the next run.
                try
                {
                    // SQLを実行し、結果を取得する
                    reader = connection.ExecQuery(command, 0, 1000);

                    // 取得結果をコレクションに追加（最新レコードだけ））
                    if (reader.HasRows)
                    {
                        // An aggregate without GROUP BY always returns one row, so each equipment
                        // yields exactly one row to inspect.
                        while (reader.Read())
                        {
                            // An equipment with no range rows gives one row of NULLs; it adds nothing.
                            if (reader["PERIOD_START"] is DBNull)
                            {
                                // The same all-NULL row comes back when the address or port filter
                                // excludes the equipment, so filtered-out equipment add nothing
                                // either.
                                break;
                            }

                            // Only the merged period is stored; the MAX(RECNO) column is not read.
                            TimeLineColRangeResult dataResult = new TimeLineColRangeResult();
                            try
                            {
                                dataResult.PeriodStart = Convert.ToDateTime(reader["PERIOD_START"]);
                                dataResult.PeriodEnd = Convert.ToDateTime(reader["PERIOD_END"]);
                                _TimeLineColRangeResults.Add(dataResult);
                                break;
                            }
                            catch (Exception)
                            {
                                // A conversion failure empties the whole result collection,
                                // including entries already added for earlier equipment, and the
                                // loop goes on to the next equipment. Only equipment after the
                                // failing one can still add entries.
                                _TimeLineColRangeResults.Clear();
                                break;
                            }

                        }
                    }
                    // Moves to the next equipment after finally closes this reader.
                    continue;
                }
                catch (SQLiteException ex)
                {
                    // An SQL error stops the loop; the entries gathered so far stay in
                    // TimeLineColRangeResults.
                    APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.GetTimeLineColRangeExecTrans() ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、設備情報（ポート番号付き）を検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void GetEquipmentInfo2ExecTrans(SQLiteDBConnection connection)
        {
            // Loads every equipment with its id, address and one chosen port into
            // _EquipmentModels, for GetTimeLineColRangeExecTrans.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.GetEquipmentInfoExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineInfo;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // Gives each equipment one port: rows whose DISP_CATALOG_NAME equals the fixed name in
            // the first SELECT take HTTP_PORT_NO, and all other names take FTP_PORT_NO. Under SQL
            // NULL rules, a row with a NULL DISP_CATALOG_NAME matches neither comparison and is
            // left out. UNION also drops exact duplicate rows.
            string sqlTextEquipmentInfo = "SELECT EQUIPMENT_ID,        IP_ADDRESS,        HTTP_PORT_NO AS PORT_NO   FROM T_MEQUIPMENT  WHERE DISP_CATALOG_NAME = 'WV-ASR500'  UNION SELECT EQUIPMENT_ID,        IP_ADDRESS,        FTP_PORT_NO AS PORT_NO   FROM T_MEQUIPMENT  WHERE DISP_CATALOG_NAME != 'WV-ASR500' ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // コマンドテキストにSQL文を設定
            command.CommandText = sqlTextEquipmentInfo;

            // タイムアウトを設定
            command.CommandTimeout = 60;


            try
            {
                reader = connection.ExecQuery(command, 0, 1000);
                // Replaced only after the query returns, so an SQL error keeps the previous list.
                _EquipmentModels = new System.Collections.ObjectModel.Collection<EquipmentModel>();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        var dataResult = new EquipmentModel();

                        dataResult.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        dataResult.IPAddress = reader["IP_ADDRESS"].ToString();
                        // The chosen port is stored in HttpPortNo whichever column it came from;
                        // GetTimeLineColRangeExecTrans reads it from there.
                        dataResult.HttpPortNo = Convert.ToInt32(reader["PORT_NO"]);
                        _EquipmentModels.Add(dataResult);

                    }
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.GetEquipmentInfoExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        #endregion

        #region タイムライン情報（影1）登録／削除

        /// <summary>
        /// Sqlを実行し、クラスのTimelineColRangeを登録
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void InsertTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Inserts one T_TCOL_RANGE row from DataTimeLineColRangeModel, retrying while the
            // database is busy.
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans()");

            // 事前にログに残せる情報
            string ipAddress = "--";
            string fin = "--";
            string version = "--";
            string rate = "--";
            string dst = null;
            string eventX = null;
            string format = "--";
            int port = 0;
            int cameraId = 0;
            int tzn = 0;
            int quality = 0;
            int ftext = 0;
            bool av = false;
            SQLiteDataReader reader = null;
            // RECNO comes from the caller, not from the database;
            // SelectNewestTimeLineColRangeExecTrans later treats the highest RECNO of an equipment
            // as its newest range.
            string sqlTextlb = "INSERT INTO T_TCOL_RANGE        (EQUIPMENT_ID, RECNO, PERIOD_START, PERIOD_END) VALUES (@equipmentId, @recno, @period_start, @period_end)";

            // SQL文の作成
            SQLiteCommand command = sqlUpdateTimeLineCnt;
            // Shared with the range update and the lifetime insert, so their parameters are
            // removed first.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@recno", DbType.Int32);
            command.Parameters.Add("@period_start", DbType.DateTime);
            command.Parameters.Add("@period_end", DbType.DateTime);


            command.Parameters["@equipmentId"].Value = DataTimeLineColRangeModel.EquipmentID;
            // A negative RecNo is inserted as given; the negative-means-all rule applies only to
            // the select and delete methods.
            command.Parameters["@recno"].Value = DataTimeLineColRangeModel.RecNo;
            command.Parameters["@period_start"].Value = DataTimeLineColRangeModel.PeriodStart;
            command.Parameters["@period_end"].Value = DataTimeLineColRangeModel.PeriodEnd;

            // Ten seconds per attempt.
            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                // Up to 19 attempts; the first success leaves the loop.
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The INSERT runs through ExecQuery, and the returned reader is only closed.
                    reader = connection.ExecQuery(command, 0, 1000);

                    // クエリが成功した場合、ループを終了する
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        // Errors other than Busy are rethrown at once after an INFO log.
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // After the 19th busy failure, the combined message is logged and the
                    // exception rethrown.
                    if (i == RETRY_COUNT)
                    {
                        // Built from the exception text and the locals declared above, which keep
                        // their initial values.
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        parmErr.Append(dst);
                        parmErr.Append("|").Append(ipAddress);
                        parmErr.Append("|").Append(port);
                        parmErr.Append("|").Append(cameraId);
                        parmErr.Append("|").Append(rate);
                        parmErr.Append("|").Append(version);
                        parmErr.Append("|").Append(fin);
                        parmErr.Append("|").Append(av);
                        parmErr.Append("|").Append(tzn);
                        parmErr.Append("|").Append(eventX);
                        parmErr.Append("|").Append(format);
                        parmErr.Append("|").Append(quality);
                        parmErr.Append("|").Append(ftext);
                        APLog.Print("AsTlDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのUpdateTimelineColRangeを更新
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void UpdateTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Changes the period of one existing T_TCOL_RANGE record, retrying while the database
            // is busy.
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.UpdateTimeLineColRangeExecTrans()");

            // 事前にログに残せる情報
            string ipAddress = "--";
            string fin = "--";
            string version = "--";
            string rate = "--";
            string dst = null;
            string eventX = null;
            string format = "--";
            int port = 0;
            int cameraId = 0;
            int tzn = 0;
            int quality = 0;
            int ftext = 0;
            bool av = false;
            SQLiteDataReader reader = null;
            // Rewrites PERIOD_START and PERIOD_END of the row keyed by EQUIPMENT_ID and RECNO.
            // With no such row, nothing changes and no error is raised.
            string sqlTextlb = "UPDATE T_TCOL_RANGE SET        PERIOD_START = @period_start,        PERIOD_END = @period_end  WHERE EQUIPMENT_ID = @equipmentId    AND RECNO = @recno ";

            // SQL文の作成
            SQLiteCommand command = sqlUpdateTimeLineCnt;
            // Removes parameters left by the insert or by the lifetime insert, which share this
            // command.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@recno", DbType.Int32);
            command.Parameters.Add("@period_start", DbType.DateTime);
            command.Parameters.Add("@period_end", DbType.DateTime);

            // The two key values select the row; the periods replace its stored ones.
            command.Parameters["@equipmentId"].Value = DataTimeLineColRangeModel.EquipmentID;
            command.Parameters["@recno"].Value = DataTimeLineColRangeModel.RecNo;
            command.Parameters["@period_start"].Value = DataTimeLineColRangeModel.PeriodStart;
            command.Parameters["@period_end"].Value = DataTimeLineColRangeModel.PeriodEnd;

            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.UpdateTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // Same retry loop as the insert: break on success, retry only on Busy.
                    reader = connection.ExecQuery(command, 0, 1000);

                    // クエリが成功した場合、ループを終了する
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.UpdateTimeLineColRangeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // The 19th busy failure is logged at ERROR level and rethrown.
                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        parmErr.Append(dst);
                        parmErr.Append("|").Append(ipAddress);
                        parmErr.Append("|").Append(port);
                        parmErr.Append("|").Append(cameraId);
                        parmErr.Append("|").Append(rate);
                        parmErr.Append("|").Append(version);
                        parmErr.Append("|").Append(fin);
                        parmErr.Append("|").Append(av);
                        parmErr.Append("|").Append(tzn);
                        parmErr.Append("|").Append(eventX);
                        parmErr.Append("|").Append(format);
                        parmErr.Append("|").Append(quality);
                        parmErr.Append("|").Append(ftext);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.UpdateTimeLineColRangeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimelineColRangeを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Deletes one record, or all records, of an equipment from T_TCOL_RANGE, retrying
            // while the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            // Removes the parameters of whichever select or delete last used this shared command.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // Always limited to DataTimeLineColRangeModel.EquipmentID.
            string sqlTextlb = "DELETE FROM T_TCOL_RANGE  WHERE EQUIPMENT_ID = @equipmentId ";
            // A negative RecNo drops the RECNO condition and deletes every range row of the
            // equipment; RecNo 0 or more deletes only that record.
            if (DataTimeLineColRangeModel.RecNo >= 0)
            {
                sqlTextlb = sqlTextlb + "   AND RECNO = @recno ";
            }

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);
            // @recno is bound even when the text has no RECNO condition.
            command.Parameters.Add("@recno", DbType.Int32);

            // パラメータの値
            command.Parameters["@equipmentId"].Value = DataTimeLineColRangeModel.EquipmentID;
            command.Parameters["@recno"].Value = DataTimeLineColRangeModel.RecNo;

            // TimeLineColRangeModels is reset to an empty collection before the delete, so earlier
            // query results are gone even if the delete then fails.
            _TimeLineColRangeModels = new System.Collections.ObjectModel.Collection<TimeLineColRangeModel>();
            // Retries only while the database reports busy, up to 19 attempts.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The DELETE runs through ExecQuery; the returned reader is closed in finally.
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }


                    // The final busy failure logs only the exception message before rethrowing.
                    if (i == RETRY_COUNT)
                    {
                        // Holds just the exception message; no model values are added to it.
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimelineColRangeを全件削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteAllTimeLineColRangeExecTrans(SQLiteDBConnection connection)
        {
            // Empties T_TCOL_RANGE for all equipment, retrying while the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteAllTimeLineColRangeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // No filter, so the model's values do not matter here.
            string sqlTextlb = "DELETE FROM T_TCOL_RANGE ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Clears the cached range results before the delete, as the per-equipment delete does.
            _TimeLineColRangeModels = new System.Collections.ObjectModel.Collection<TimeLineColRangeModel>();
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteAllTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // Up to 19 attempts; a non-busy error ends the method at once.
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteAllTimeLineColRangeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteAllTimeLineColRangeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        #endregion

        #region タイムライン情報（影2）検索／登録／削除

        /// <summary>
        /// Sqlを実行し、クラスのLifetimeを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void SelectLifetimeExecTrans(SQLiteDBConnection connection)
        {
            // Reads the latest LIFETIME stored in T_TLIFE_CHECK into DataLifeTime.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.SelectLifetimeExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            // Parameters left by other users of this shared command are removed, though this query
            // uses none.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SQL文 キャッシュの寿命（新しい方から）
            string sqlkText_ELifetime = "SELECT LIFETIME FROM T_TLIFE_CHECK ORDER BY LIFETIME DESC ";

            // 接続をつくるチェック
            if (connection == null)
            {
                // Thrown before the command text is replaced, leaving DataLifeTime unchanged.
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            sqlSelectTimeLineCnt.CommandText = sqlkText_ELifetime;

            // Sorting LIFETIME in descending order and keeping only the first row gives the latest
            // stored lifetime. No CommandTimeout is set, so the last value left on this shared
            // command applies.
            try
            {
                // SQLを実行し、結果を取得する
                reader = connection.ExecQuery(sqlSelectTimeLineCnt, 0, 1000);

                // Reset to default(DateTime) before reading, so an empty T_TLIFE_CHECK leaves
                // DataLifeTime at that value, while an SQL error after this point also leaves it
                // reset.
                _dataLifeTime = new DateTime();

                // 取得結果をコレクションに追加（最新レコードだけ））                
                if (reader.HasRows)
                {
                    // Reads one row at most; the remaining sorted rows are not read.
                    while (reader.Read())
                    {
                        // A NULL LIFETIME makes Convert.ToDateTime throw past the SQLiteException
                        // handler.
                        _dataLifeTime = Convert.ToDateTime(reader["LIFETIME"]);
                        break;
                    }
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectLifetimeExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのLifetimeを登録
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void InsertLifeTimeExecTrans(SQLiteDBConnection connection)
        {
            // Stores DataLifeTime as a new T_TLIFE_CHECK row, retrying while the database is busy.
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertLifeTimeExecTrans()");

            SQLiteDataReader reader = null;
            // This method only appends and removes nothing, so the table can hold several
            // lifetimes; SelectLifetimeExecTrans returns the latest, and DeleteLifeTimeExecTrans
            // empties the table.
            string sqlTextlb = "INSERT INTO T_TLIFE_CHECK        (LIFETIME) VALUES (@lifetime)";

            // SQL文の作成
            SQLiteCommand command = sqlUpdateTimeLineCnt;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            // A single DateTime parameter; parameters of the range insert and update are cleared
            // above.
            command.Parameters.Add("@lifetime", DbType.DateTime);

            // Binds DataLifeTime, so whatever the caller or SelectLifetimeExecTrans last left
            // there is stored, including default(DateTime) if nothing set it.
            command.Parameters["@lifetime"].Value = DataLifeTime;

            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertLifeTimeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The INSERT runs through ExecQuery; the first success ends the loop.
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertLifeTimeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // After 19 busy attempts, only the exception message is logged before the
                    // rethrow.
                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsTlDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.InsertLifeTimeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのLifetimeを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteLifeTimeExecTrans(SQLiteDBConnection connection)
        {
            // Removes every T_TLIFE_CHECK row, retrying while the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteLifeTimeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineCnt;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // No filter, so every row is deleted.
            string sqlTextlb = "DELETE FROM T_TLIFE_CHECK ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Up to 19 attempts; a non-busy error is rethrown at once.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteLifeTimeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteLifeTimeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsTlDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteLifeTimeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }
        #endregion

        #region タイムライン情報削除（連続する記録情報の最古と最新の記録時刻を取得したエラーログ情報)

        /// <summary>
        /// Sqlを実行し、クラスのTimeLineColErrorを検索
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void SelectTimeLineColErrorExecTrans(SQLiteDBConnection connection)
        {
            // Reads the oldest T_TCOL_ERROR entry of one equipment into TimeLineColErrorResults.
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.GetTimeLineColErrorExecTrans()");

            SQLiteDataReader reader = null;

            // SQL文の作成
            SQLiteCommand command = sqlSelectTimeLineColError;
            // The SQL joins T_TCOL_ERROR to the MIN(GENERATE_TIME) of the equipment in
            // DataTimeLineColErrorParam, returning its oldest entries. With no rows for the
            // equipment, the minimum is NULL, the join matches nothing, and the result is empty.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SQL文 
            string sqlkText_ETimeLineColError = "SELECT T_TCOL_ERROR.*   FROM T_TCOL_ERROR,        (SELECT MIN(GENERATE_TIME) AS GENERATE_TIME           FROM T_TCOL_ERROR          WHERE EQUIPMENT_ID = @equipmentId        ) AS A  WHERE T_TCOL_ERROR.GENERATE_TIME = A.GENERATE_TIME    AND T_TCOL_ERROR.EQUIPMENT_ID = @equipmentId ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlkText_ETimeLineColError;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);

            // パラメータの値
            command.Parameters["@equipmentId"].Value = DataTimeLineColErrorParam.EquipmentId;

            // No CommandTimeout is set here; whatever was last set on this command applies.
            try
            {
                // SQLを実行し、結果を取得する
                reader = connection.ExecQuery(command, 0, 1000);

                // 取得結果をコレクションに追加（最古レコードだけ））                
                _TimeLineColErrorResults = new System.Collections.ObjectModel.Collection<TimeLineColErrorResult>();
                // The collection is created fresh before reading, so an empty result is an empty
                // collection, not null.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {

                        // Only the first row is used; if two entries share the oldest
                        // GENERATE_TIME, the one SQLite returns first wins.
                        TimeLineColErrorResult dataResult = new TimeLineColErrorResult();
                        try
                        {
                            // A NULL period, for example, makes the conversion throw, which the
                            // inner catch handles.
                            dataResult.GenerateTime = Convert.ToDateTime(reader["GENERATE_TIME"]);
                            dataResult.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                            dataResult.PeriodStart = Convert.ToDateTime(reader["PERIOD_START"]);
                            dataResult.PeriodEnd = Convert.ToDateTime(reader["PERIOD_END"]);
                            _TimeLineColErrorResults.Add(dataResult);
                            break;
                        }
                        catch (Exception)
                        {
                            // On a conversion failure, the result is cleared, so the caller sees
                            // no entry rather than a half-filled one.
                            _TimeLineColErrorResults.Clear();
                            break;
                        }

                    }
                }

            }
            catch (SQLiteException ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.SelectTimeLineColErrorExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if ((reader != null) && (!reader.IsClosed))
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimeLineColErrorを登録
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void InsertTimeLineColErrorExecTrans(SQLiteDBConnection connection)
        {
            // Adds one T_TCOL_ERROR entry from DataTimeLineColErrorModel, retrying while the
            // database is busy.
            APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColErrorExecTrans()");

            SQLiteDataReader reader = null;
            // GENERATE_TIME and EQUIPMENT_ID together are the pair DeleteTimeLineColErrorExecTrans
            // later matches on to remove this entry.
            string sqlTextlb = "INSERT INTO T_TCOL_ERROR        (GENERATE_TIME, EQUIPMENT_ID, PERIOD_START, PERIOD_END) VALUES (@generateTime, @equipmentId, @period_start, @period_end)";

            // SQL文の作成
            SQLiteCommand command = sqlInsertTimeLineColError;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            command.CommandText = sqlTextlb;

            command.Parameters.Add("@generateTime", DbType.DateTime);
            command.Parameters.Add("@equipmentId", DbType.Int32);
            command.Parameters.Add("@period_start", DbType.DateTime);
            command.Parameters.Add("@period_end", DbType.DateTime);


            // All four values are read from the lazily created model, so unset fields are inserted
            // as the model's defaults.
            command.Parameters["@generateTime"].Value = DataTimeLineColErrorModel.GenerateTime;
            command.Parameters["@equipmentId"].Value = DataTimeLineColErrorModel.EquipmentId;
            command.Parameters["@period_start"].Value = DataTimeLineColErrorModel.PeriodStart;
            command.Parameters["@period_end"].Value = DataTimeLineColErrorModel.PeriodEnd;

            command.CommandTimeout = 10;

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // SQLを実行（ビジー時はリトライ）
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);

                    // クエリが成功した場合、ループを終了する
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    // After the 19th busy failure, only the exception message is logged before the
                    // rethrow.
                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsTlDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.InsertTimeLineColRangeExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimeLineColErrorを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteTimeLineColErrorExecTrans(SQLiteDBConnection connection)
        {
            // Removes the T_TCOL_ERROR entries that match one generate time and equipment,
            // retrying while the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineColError;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // Both GENERATE_TIME and EQUIPMENT_ID must match exactly. An entry read by
            // SelectTimeLineColErrorExecTrans is removed by copying its GenerateTime and
            // EquipmentId into DataTimeLineColErrorModel before this call.
            string sqlTextlb = "DELETE FROM T_TCOL_ERROR  WHERE GENERATE_TIME = @generateTime    AND EQUIPMENT_ID = @equipmentId ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Create parameters for the SQL command 
            command.Parameters.Add("@generateTime", DbType.DateTime);
            command.Parameters.Add("@equipmentId", DbType.Int32);


            // パラメータの値
            command.Parameters["@generateTime"].Value = DataTimeLineColErrorModel.GenerateTime;
            // Both key values come from DataTimeLineColErrorModel, not from the select's parameter
            // object.
            command.Parameters["@equipmentId"].Value = DataTimeLineColErrorModel.EquipmentId;


            // Up to 19 attempts while busy; any other error is rethrown at once.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Sqlを実行し、指定設備のTimeLineColErrorを削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteTimeLineColError2ExecTrans(SQLiteDBConnection connection)
        {
            // Removes every T_TCOL_ERROR entry of one equipment, retrying while the database is
            // busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineColError;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // Matches only DataTimeLineColErrorModel.EquipmentId, so entries of every generate
            // time for that equipment are removed.
            string sqlTextlb = "DELETE FROM T_TCOL_ERROR  WHERE EQUIPMENT_ID = @equipmentId ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Create parameters for the SQL command 
            command.Parameters.Add("@equipmentId", DbType.Int32);

            // パラメータの値
            command.Parameters["@equipmentId"].Value = DataTimeLineColErrorModel.EquipmentId;

            // Same retry scheme: break on success, retry only on Busy, rethrow after the 19th
            // attempt.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }

                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Sqlを実行し、クラスのTimelineColError（特定日付より古いエラーログ）を削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteSpecificTimeLineColErrorExecTrans(SQLiteDBConnection connection)
        {
            // Removes error entries of all equipment that ended before a cutoff, retrying while
            // the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineColError;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // The test is strictly less than, so an entry ending exactly at the cutoff stays.
            // Example: a 10:00 cutoff in DataTimeLineColErrorModel.PeriodEnd removes an entry
            // ending at 09:59 and keeps one ending at 10:00.
            string sqlTextlb = "DELETE FROM T_TCOL_ERROR  WHERE PERIOD_END < @periodEnd ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Create parameters for the SQL command 
            command.Parameters.Add("@periodEnd", DbType.DateTime);

            // パラメータの値
            command.Parameters["@periodEnd"].Value = DataTimeLineColErrorModel.PeriodEnd;

            // Up to 19 attempts; a non-busy error ends the method at once.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColRangeExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }


                    // The final busy failure logs the message and rethrows.
                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteTimeLineColErrorExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sqlを実行し、クラスのTimelineColRange（特定日付より古い記録情報）を削除
        /// </summary>
        /// <param name="connection">JpegData DBConnectionObject</param>
        public void DeleteSpecificColRangeInfoExecTrans(SQLiteDBConnection connection)
        {
            // Removes T_TCOL_RANGE rows of all equipment that ended before a cutoff, retrying
            // while the database is busy.
            SQLiteDataReader reader = null;
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteSpecificColRangeInfoExecTrans()");

            // SQL文の作成
            SQLiteCommand command = sqlDeleteTimeLineColRange;
            // The only method that uses this command, so the clear normally finds the parameter
            // from its own previous call.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // Uses DataTimeLineColRangeModel.PeriodEnd as the cutoff; its EquipmentID is ignored,
            // so every equipment's old ranges go. A range ending exactly at the cutoff is kept.
            string sqlTextlb = "DELETE FROM T_TCOL_RANGE  WHERE PERIOD_END < @periodEnd ";

            // 接続をつくるチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Set up the command
            command.CommandText = sqlTextlb;

            // Create parameters for the SQL command 
            command.Parameters.Add("@periodEnd", DbType.DateTime);

            // パラメータの値
            command.Parameters["@periodEnd"].Value = DataTimeLineColRangeModel.PeriodEnd;


            // Up to 19 attempts while busy; the reader from the successful run is closed in
            // finally.
            for (int i = 0; i <= RETRY_COUNT; ++i)
            {
                try
                {
                    APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteSpecificColRangeInfoExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    reader = connection.ExecQuery(command, 0, 1000);
                    break;
                }
                catch (SQLiteException ex)
                {
                    // エラーコードが5ではない場合は、リトライしない
                    if (ex.ErrorCode != (int)SQLiteErrorCode.Busy)
                    {
                        APLog.Print("AsTlDB", APLog.LogLevel.INFO, "SqlTimeLineInfo.DeleteSpecificColRangeInfoExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());
                        throw;
                    }


                    if (i == RETRY_COUNT)
                    {
                        System.Text.StringBuilder parmErr = new System.Text.StringBuilder();
                        parmErr.Append(ex.Message);
                        APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlTimeLineInfo.DeleteSpecificColRangeInfoExecTrans() ex=" + parmErr.ToString());
                        throw;
                    }
                    continue;
                }
                finally
                {
                    if ((reader != null) && (!reader.IsClosed))
                    {
                        reader.Close();
                    }
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlDeleteTimeLineInfo = new SQLiteCommand();
            this.sqlInsertTimeLineInfo = new SQLiteCommand();
            this.sqlSelectTimeLineInfo = new SQLiteCommand();
            this.sqlUpdateTimeLineCnt = new SQLiteCommand();
            this.sqlSelectTimeLineCnt = new SQLiteCommand();
            this.sqlSelectTimeLineColError = new SQLiteCommand();
            this.sqlInsertTimeLineColError = new SQLiteCommand();
            this.sqlDeleteTimeLineColError = new SQLiteCommand();
            this.sqlDeleteTimeLineColRange = new SQLiteCommand();
            //
            // sqlConnection1
            //
            this.sqlConnection1.ConnectionString = @"Data Source=(local)\ASM200;Initial Catalog=ASTLDB";
            // 
            // sqlDeleteTimeLineInfo
            // 
            this.sqlDeleteTimeLineInfo.Connection = sqlConnection1;
            // 
            // sqlInsertTimeLineInfo
            // 
            this.sqlInsertTimeLineInfo.Connection = sqlConnection1;
            // 
            // sqlSelectTimeLineInfo
            // 
            this.sqlSelectTimeLineInfo.Connection = sqlConnection1;
            // 
            // sqlUpdateTimeLineCnt
            // 
            this.sqlUpdateTimeLineCnt.Connection = sqlConnection1;
            // 
            // sqlSelectTimeLineCnt
            // 
            this.sqlSelectTimeLineCnt.Connection = sqlConnection1;
            // 
            // sqlSelectTimeLineColError
            // 
            this.sqlSelectTimeLineColError.Connection = sqlConnection1;
            // 
            // sqlInsertTimeLineColError
            // 
            this.sqlInsertTimeLineColError.Connection = sqlConnection1;
            // 
            // sqlDeleteTimeLineColError
            // 
            this.sqlDeleteTimeLineColError.Connection = sqlConnection1;
            // 
            // sqlDeleteTimeLineColRange
            // 
            this.sqlDeleteTimeLineColRange.Connection = sqlConnection1;
        }

        #endregion
    }
}
