//*****************************************************************
//
//　　　　　システム名：ASプロジェクト
//　　　　サブシステム名：
//　　　　　  コンポーネント名   SqlLogInfo.cs
//
//　機能概要：ログー管理用データベースコンポーネント
//（説明）
//      ログ管理で行う、データベースの登録、検索、更新、削除を
//      行うデータベースコンポーネントです。
//
//*****************************************************************

using System;
using System.Data;
using System.Text;
using System.Collections.ObjectModel;

using System.Data.SQLite;
using System.Collections.Generic;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.DateLib;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;


namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     データベースコンポーネントクラスです。
    ///     （システム)
    public class SqlLogInfo : Component
    {
        /// <summary>
        /// Methods that read this field directly rely on DataLogInfoModel having been called first
        /// to create it.
        /// </summary>
        private LogInfoModel _dataLogInfoModel;
        /// <summary>
        /// Every select method replaces this collection, so it holds only the results of the most
        /// recent call.
        /// </summary>
        private Collection<LogInfoModel> _logInfoModels;

        /// <summary>
        /// [プロパティ] ログ内容モデル一覧取得および設定
        /// </summary>
        public Collection<LogInfoModel> LogInfoModels
        {
            // Returns the collection that the most recent select method built. It is null until a
            // select method or the setter assigns it, because nothing else in this class creates
            // it. LogInfoExecTrans, GapLogInfoExecTrans, SettingLogInfoExecTrans,
            // SelectLogInfoExecTrans and AlarmReportLogInfoExecTrans each replace it with a new
            // instance.
            get { return _logInfoModels; }
            // A caller may hand in its own collection. The next select call drops it and assigns a
            // fresh one, so setting it only affects reads made before that call.
            set { _logInfoModels = value; }
        }

        /// <summary>
        /// [プロパティ] ログ内容モデル取得および設定
        /// </summary>
        /// <value>
        /// ログ内容データクラスをセットします。
        /// </value>
        /// <seealso cref="Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.LogInfoModel"/> 
        /// <returns>
        /// ログ内容データクラス
        /// </returns>
        public LogInfoModel DataLogInfoModel
        {
            get
            {
                // The model is created on first access, so callers never get null unless they set
                // null themselves.
                if (this._dataLogInfoModel == null)
                {
                    this._dataLogInfoModel = new LogInfoModel();
                }
                // The getter stores the new model in the backing field. Later direct reads of
                // _dataLogInfoModel, such as the LogCount assignments in LogInfoExecTrans and
                // SettingLogInfoExecTrans, therefore see the same instance as the property.
                return this._dataLogInfoModel;
            }
            // Null can be assigned. The next get then creates a fresh empty model. A method that
            // reads the backing field before any get would see null instead.
            set { this._dataLogInfoModel = value; }
        }

        /// <summary>
        /// Backing field for DataLogMaxCountModel, which creates it on the first get.
        /// DeleteLogInfoExecTrans reads DeleteLogCount through the property, so if no model was
        /// ever set it works with a newly created default instance rather than null.
        /// </summary>
        private LogMaxCountModel _logMaxCountModel;

        /// <summary>
        /// [プロパティ] ログ最大件数モデル取得および設定
        /// </summary>
        /// <value>
        /// ログ最大件数データクラスをセットします。
        /// </value>
        /// <seealso cref="Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.LogMaxCountModel"/> 
        /// <returns>
        /// ログ最大件数データクラス
        /// </returns>
        public LogMaxCountModel DataLogMaxCountModel
        {
            get
            {
                if (this._logMaxCountModel == null)
                {
                    this._logMaxCountModel = new LogMaxCountModel();
                }
                return this._logMaxCountModel;
            }
            set { this._logMaxCountModel = value; }
        }

        /// <summary>
        /// [プロパティ] ログ件数取得および設定
        /// </summary>
        /// <value>
        /// ログ件数をセットします。
        /// </value>
        /// <returns>
        /// ログ件数
        /// </returns>
        private int _registerLogCount;
        /// <summary>
        /// Set only by GetLogCount(connection), which resets it to 0 before querying.
        /// </summary>
        public int RegisterLogCount
        {
            // The stored value is a plain COUNT(LOG_SEQ) for one LOG_STATUS. It is not capped,
            // unlike the int that the five-argument GetLogCount returns.
            get { return _registerLogCount; }
            set { _registerLogCount = value; }
        }

        /// <summary>
        /// [プロパティ] 更新件数
        /// </summary>
        /// <value>
        /// 更新件数をセットします。
        /// </value>
        /// <returns>
        /// 更新件数
        /// </returns>
        private int _updateLogCount;
        /// <summary>
        /// Set by UpdateSimilarLogInfo from the result of ExecCommand.
        /// </summary>
        public int UpdateLogCount
        {
            // UpdateSimilarLogInfo does not reset this before its retry loop. After that method
            // throws, the property still holds the count from an earlier successful call.
            get { return _updateLogCount; }
            set { _updateLogCount = value; }
        }

        /// <summary>
        /// [プロパティ] 更新対象機器種別
        /// </summary>
        /// <value>
        /// 0:録画機 1:カメラ
        /// </value>
        /// <returns>
        /// カメラが対象かどうか
        /// </returns>
        private bool _picout;
        /// <summary>
        /// Chooses the camera command in UpdateSimilarLogInfo when true, and the recorder command
        /// when false.
        /// </summary>
        public bool Picout
        {
            // Defaults to false. UpdateSimilarLogInfo therefore runs the recorder command unless a
            // caller sets this to true before the call.
            get { return _picout; }
            set { _picout = value; }
        }

        /// <summary>
        /// [プロパティ] 削除対象LOG_SEQ羅列
        /// </summary>
        /// <value>
        /// 削除対象LOG_SEQ羅列取得および設定
        /// </value>
        /// <returns>
        /// 削除対象LOG_SEQ羅列
        /// </returns>
        private string _deleteLogSeqList;
        /// <summary>
        /// Read by DeleteSpecificLogInfoExecTrans as a comma-separated list of LOG_SEQ values.
        /// </summary>
        public string DeleteLogSeqList
        {
            // Null, an empty string or a string of only commas and blanks all produce an empty IN
            // list, which deletes no rows. Every other entry must parse as a long.
            get { return _deleteLogSeqList; }
            set { _deleteLogSeqList = value; }
        }

        /// <summary>
        /// DB登録リトライ回数
        /// </summary>
        private const int RETRY_COUNT = 18;//★ST-871対応

        /// <summary>
        /// タイムアウトエラー番号
        /// </summary>
        private const int TIMEOUT_ERR_NO = -2;//★ST-871対応

        /// <summary>
        /// Connection object that InitializeComponent assigns to most commands. Each public method
        /// passes its command to the SQLiteDBConnection argument, and that argument runs the query.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetLogCount;
        /// <summary>
        /// Shared by DeleteLogInfoExecTrans, DeleteAllLogInfoExecTrans and
        /// DeleteSpecificLogInfoExecTrans. Each of them overwrites CommandText before running it,
        /// so no delete statement carries over from one call to the next.
        /// </summary>
        private SQLiteCommand sqlDeleteLogInfo;
        private SQLiteCommand sqlInsertLogInfo;
        /// <summary>
        /// Shared by the five row-returning select methods. Each one clears the parameters and
        /// rebuilds CommandText, then closes its reader before it returns.
        /// </summary>
        private SQLiteCommand sqlSelectLogInfo;
        /// <summary>
        /// Shared by the two five-argument count methods. GetLogCount ends the period exclusively
        /// and GetSettingLogCount ends it inclusively.
        /// </summary>
        private SQLiteCommand sqlSelectLogCount;
        private SQLiteCommand sqlGetSettingLogInfo;
        private SQLiteCommand sqlGetSettingLogCount;
        /// <summary>
        /// INSERT command whose text comes from the class resources and whose parameters are
        /// declared once in InitializeComponent. RegisterLogInfoExecTrans uses it when the model's
        /// CameraDateTime is DateTime.MinValue.
        /// </summary>
        private SQLiteCommand sqlAddLogInfo;
        /// <summary>
        /// Second connection object. InitializeComponent assigns it only to the two insert
        /// commands.
        /// </summary>
        private SQLiteConnection sqlConnection2;
        private SQLiteCommand sqlUpdateLogInfo;
        /// <summary>
        /// Fixed update command with named parameters. UpdateSimilarLogInfo picks it when Picout is
        /// false and sets each value by name without clearing the collection.
        /// </summary>
        private SQLiteCommand sqlUpdateSimilarLogInfo_Recorder;
        /// <summary>
        /// Declares the same parameters as sqlAddLogInfo plus a camera date/time parameter.
        /// RegisterLogInfoExecTrans chooses it when CameraDateTime holds any value other than
        /// DateTime.MinValue.
        /// </summary>
        private SQLiteCommand sqlAddLogInfo_CameraDateTime;
        /// <summary>
        /// Camera counterpart of sqlUpdateSimilarLogInfo_Recorder. It declares the same parameter
        /// names, so UpdateSimilarLogInfo binds either command with identical code.
        /// </summary>
        private SQLiteCommand sqlUpdateSimilarLogInfo_Camera;

        /// <summary>
        ///     コンストラクタ処理です。
        public SqlLogInfo()
        {
            // Creates and wires every command object, so any public method can run right after
            // construction. The dynamic commands receive their SQL text later from the methods
            // that use them.
            InitializeComponent();
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        /// 
        ///     （機能説明）
        ///     主画面からのログ取得条件（検索期間、ログ状態、取得件数）を
        ///     指定して、T_TLOG_INFOデータベースからログ内容を取得するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void LogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.LogInfoExecTrans()");

            // All select methods share this one command and rebuild its text and parameters on
            // every call. Calls on one instance must therefore not overlap.
            SQLiteCommand sqlCommand = sqlSelectLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                // Clearing drops parameters that an earlier select left behind, such as
                // @condCameraName0 or @alarmLogInfo0. Without it they would stay on the command
                // next to this call's own parameters.
                sqlCommand.Parameters.Clear();
            }
            //検索期間
            string strDateTimeCond;
            // A StartDate of exactly 9999/12/31 23:59:59 means "no period", and no date condition
            // or parameters are added. Here the end of the period is exclusive (<).
            // SettingLogInfoExecTrans and AlarmReportLogInfoExecTrans use an inclusive end (<=),
            // so the same dates can return different rows.
            if (DataLogInfoModel.StartDate != Convert.ToDateTime("9999/12/31 23:59:59"))
            {
                // Every period-filtered select reuses these two names. They identify a single
                // value only because the collection was cleared just above.
                sqlCommand.Parameters.Add("@selectStartPeliod", DbType.DateTime).Value = DataLogInfoModel.StartDate;
                sqlCommand.Parameters.Add("@selectEndPeriod", DbType.DateTime).Value = DataLogInfoModel.EndDate;
                // The fragment starts without a space because it follows " WHERE " directly. Its
                // trailing AND is closed by a later fragment or by the LOG_STATUS test, which is
                // always present.
                strDateTimeCond = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME < @selectEndPeriod AND";
            }
            else
            {
                strDateTimeCond = null;
            }

            //☆表示条件を絞る時に追加する検索条件(ここから)
            //---[条件] 指定された曜日
            string strCondDayOfWeek = null;
            // Mask for the current day. It doubles on each pass, from 0x01 for day 1 through 0x02
            // and 0x04 up to 0x40 for day 7.
            int nCondValue = 0x01;
            // Bit n of CondDayOfWeek selects stored day n+1, with 0x01 for day 1 up to 0x40 for
            // day 7. For example, 0x41 gives " SEARCH_DAYOFWEEK IN (1, 7) AND". Bits above 0x40
            // are ignored, and a value of 0 adds no day condition.
            for (int nDayOfWeek = 1; nDayOfWeek < 8; nDayOfWeek++)
            {
                if ((DataLogInfoModel.CondDayOfWeek & nCondValue) != 0)
                {
                    if (strCondDayOfWeek == null)
                    {
                        strCondDayOfWeek = " SEARCH_DAYOFWEEK IN (";
                    }
                    else
                    {
                        strCondDayOfWeek += ", ";
                    }
                    // Day numbers come from the loop counter, not from the caller, so they go into
                    // the SQL text directly without parameters.
                    strCondDayOfWeek += Convert.ToString((nDayOfWeek), null);
                }
                nCondValue = nCondValue * 2;
            }
            if (strCondDayOfWeek != null)
            {
                // The list is closed only when at least one day matched. Otherwise
                // strCondDayOfWeek stays null and contributes nothing when the WHERE text is
                // joined.
                strCondDayOfWeek += ") AND";
            }
            //---[条件] 指定されたカメラ画面名称
            string strCondDispCamaraName = null;
            // Camera names are bound as parameters named @condCameraName0, @condCameraName1 and so
            // on, so the names are never part of the SQL text. A null name is matched as an empty
            // string. An empty collection adds no condition.
            if (DataLogInfoModel.CondCameraNames != null)
            {
                // Counter that keeps each parameter name unique within this command. The first
                // name is @condCameraName0.
                int nCameraNameIndex = 0;
                foreach (string dispCameraName in DataLogInfoModel.CondCameraNames)
                {
                    if (strCondDispCamaraName == null)
                    {
                        strCondDispCamaraName = " DISP_CAMERA_NAME IN (";
                    }
                    else
                    {
                        strCondDispCamaraName += ", ";
                    }
                    string cameraNameParam = "@condCameraName" + nCameraNameIndex;
                    // The name is bound as a parameter value, so quotes or commas inside a camera
                    // name need no escaping in the SQL text.
                    sqlCommand.Parameters.Add(cameraNameParam, DbType.String).Value = dispCameraName ?? string.Empty;
                    strCondDispCamaraName += cameraNameParam;
                    nCameraNameIndex++;
                }
                // A non-null but empty collection leaves the fragment null, so no DISP_CAMERA_NAME
                // condition is added.
                if (strCondDispCamaraName != null)
                {
                    strCondDispCamaraName += ") AND";
                }
            }

            //---[条件] 指定された機器カメラ名称
            string strCondDispCamaraNameFull = null;
            // Both lists must be non-null. If either one is null, this whole filter is skipped and
            // no CAMERA_ID alternatives are added.
            if ((DataLogInfoModel.CondEquipmentIds != null) && (DataLogInfoModel.CondCameraIds != null))
            {
                // The loop runs only up to the shorter of the two lists, but only the camera IDs
                // go into the clause. The equipment IDs only limit how many camera IDs are used.
                // For example, 2 equipment IDs and 3 camera IDs give " (( CAMERA_ID = a ) OR (
                // CAMERA_ID = b )) AND".
                for (int index = 0; (index < DataLogInfoModel.CondEquipmentIds.Count) && (index < DataLogInfoModel.CondCameraIds.Count); index++)
                {
                    if (strCondDispCamaraNameFull == null)
                    {
                        strCondDispCamaraNameFull = " (";
                    }
                    else
                    {
                        strCondDispCamaraNameFull += " OR ";
                    }
                    // Camera IDs are numeric, so they are written into the text. Each one adds an
                    // OR alternative inside the outer parentheses.
                    strCondDispCamaraNameFull += "( CAMERA_ID = " + DataLogInfoModel.CondCameraIds[index].ToString((IFormatProvider)null) + " )";
                }
                if (strCondDispCamaraNameFull != null)
                {
                    strCondDispCamaraNameFull += ") AND";
                }
            }

            //---[条件] 指定されたイベント種別
            string strCondReport = CreateSearchCondition(" REPORT_ID IN (", ") AND", DataLogInfoModel.CondColContentId);
            //---[条件] 指定された国
            string strCondCountry = CreateSearchCondition(" COUNTRY_ID IN (", ") AND", DataLogInfoModel.CondColCountryId);
            //---[条件] 指定された年代
            string strCondAge = CreateSearchCondition(" AGE_ID IN (", ") AND", DataLogInfoModel.CondColAgeId);
            //---[条件] 指定されたグループ
            string strCondGroup = CreateSearchCondition(" GROUP_ID IN (", ") AND", DataLogInfoModel.CondColGroupId);
            //---[条件] 指定されたログ種別
            string strCondResult = CreateSearchCondition(" RESULT_ID IN (", ") AND", DataLogInfoModel.CondColResultId);
            //☆表示条件を絞る時に追加する検索条件(ここまで)

            //---[条件] 機器
            string strCondEquipId = "";
            // These start as empty strings, not null, so they join into the condition text without
            // changing it when no equipment or camera is chosen.
            string strCondCameraId = "";
            //選択された機器が存在する場合
            if (DataLogInfoModel.EquipmentId != 0)
            {
                // An EquipmentId of 0 means no equipment filter. Any other value, negative ones
                // included, is written into the text as a number.
                strCondEquipId = " EQUIPMENT_ID = " + DataLogInfoModel.EquipmentId + " AND";
            }
            //選択されたカメラが存在する場合
            if (DataLogInfoModel.CameraId != 0)
            {
                // This can add a second CAMERA_ID test next to the equipment/camera list above.
                // The two tests are joined by AND, so both must hold for a row to match.
                strCondCameraId = " CAMERA_ID = " + DataLogInfoModel.CameraId + " AND";
            }

            //取得件数取得
            _dataLogInfoModel.LogCount = GetLogCount(connection, DataLogInfoModel.LogCount, DataLogInfoModel.LogStatus, DataLogInfoModel.StartDate, DataLogInfoModel.EndDate);

            // Stays null when the alarm table is null or empty. In that case the query selects no
            // ALARM_TYPE column.
            StringBuilder alarmSelectBuild = null;

            // TLOG_INFOテーブルからSELECT文生成
            string sqlCmdString = null;
            // Every reader lookup below uses a column name, so the order of the selected columns
            // does not affect how rows are mapped.
            sqlCmdString =
                "SELECT "
                + " LOG_SEQ"
                + ",REP_FLG"
                + ",INC_DATETIME"
                + ",LOG_INFO"
                + ",EQUIPMENT_ID"
                + ",CAMERA_ID "
                + ",SUMMER_FLG"
                + ",TIME_ZONE"
                + ",DISP_EQUIPMENT_NAME"
                + ",DISP_CAMERA_NAME"
                + ",DISP_USER_ID"
                + ",CATEGORY_DIV"
                + ",MESSAGE_ID";

            //アラーム種別
            if (ReportTypeManager.Instance.AlarmToLogInfoTable != null && ReportTypeManager.Instance.AlarmToLogInfoTable.Count > 0)
            {
                // Builds a CASE expression that gives each row the alarm key of the first text
                // contained in LOG_INFO, or 0 when none matches. With keys 3 and 8 it produces ",(
                // CASE WHEN LOG_INFO LIKE @alarmLogInfo0 THEN 3 WHEN LOG_INFO LIKE @alarmLogInfo1
                // THEN 8 ELSE 0 END ) AS ALARM_TYPE". The keys appear in the order in which the
                // table's Keys enumerate.
                alarmSelectBuild = new StringBuilder();
                alarmSelectBuild.Append(",( CASE ");
                int nAlarmIndex = 0;
                foreach (int alarm in ReportTypeManager.Instance.AlarmToLogInfoTable.Keys)
                {
                    string alarmParam = "@alarmLogInfo" + nAlarmIndex;
                    // The text is wrapped in % for a substring match. Any % or _ inside the table
                    // value also act as LIKE wildcards.
                    sqlCommand.Parameters.Add(alarmParam, DbType.String).Value = "%" + ReportTypeManager.Instance.AlarmToLogInfoTable[alarm] + "%";
                    // The integer key is written into the text, while the text to search for
                    // travels as a parameter. When one LOG_INFO contains several table texts, the
                    // earliest WHEN decides the value.
                    alarmSelectBuild.Append("WHEN LOG_INFO LIKE " + alarmParam + " THEN " + alarm + " ");
                    nAlarmIndex++;
                }
                alarmSelectBuild.Append("ELSE 0 END ) AS ALARM_TYPE");
                // The alarm expression sits between the first and second column lists. ALARM_TYPE
                // therefore exists in the result only when this block runs.
                sqlCmdString += alarmSelectBuild.ToString();
            }

            sqlCmdString +=
                 ",SCREEN_ID "
                + ",SEARCH_DATETIME "
                + ",SEARCH_DAYOFWEEK "
                + ",REPORT_ID "
                + ",SEX_ID "
                + ",AGE_ID "
                + ",GROUP_ID "
                + ",NOTE "
                + ",COUNTRY_ID "
                + ",LOG_STATUS "
                + ",RESULT_ID ";

            sqlCmdString += " FROM T_TLOG_INFO ";
            // Each fragment ends with "AND", so the LOG_STATUS condition must always come last to
            // close the chain. Null fragments add nothing when strings are joined.
            if (!String.IsNullOrEmpty(strDateTimeCond + strCondDayOfWeek + strCondDispCamaraName + strCondDispCamaraNameFull + strCondReport + strCondCountry + strCondAge + strCondGroup + strCondResult + strCondEquipId + strCondCameraId))
            {
                // LogStatus is an int formatted into the text, so it needs no parameter. The sort
                // puts the newest SEARCH_DATETIME first, and LOG_SEQ breaks ties between equal
                // times.
                sqlCmdString += " WHERE "
                    + strDateTimeCond
                    + strCondDayOfWeek
                //☆表示条件を絞る時に追加したクエリ部分(ここから)
                    + strCondDispCamaraName
                    + strCondDispCamaraNameFull
                    + strCondReport
                    + strCondCountry
                    + strCondAge
                    + strCondGroup
                    + strCondResult
                //☆表示条件を絞る時に追加したクエリ部分(ここまで)
                    + strCondEquipId
                    + strCondCameraId
                    + " LOG_STATUS = " + Convert.ToString(DataLogInfoModel.LogStatus, null)
                    + " ORDER BY "
                    + " SEARCH_DATETIME DESC"
                    + ",LOG_SEQ DESC";
            }
            else
            {
                // Reached when every filter fragment is empty. The WHERE clause then tests only
                // LOG_STATUS, which is what the first branch would also produce from null
                // fragments.
                sqlCmdString += " WHERE "
                    + " LOG_STATUS = " + Convert.ToString(DataLogInfoModel.LogStatus, null)
                    + " ORDER BY "
                    + " SEARCH_DATETIME DESC"
                    + ",LOG_SEQ DESC";
            }
            // MaxNumber caps the rows returned. The value from GetLogCount is not used for the
            // LIMIT here.
            sqlCmdString += " LIMIT "
                    + Convert.ToString(DataLogInfoModel.MaxNumber, null);


            // GetLogCount was called earlier with the same connection and performs the same check.
            // A null connection is therefore rejected there first, and this check is reached only
            // with a non-null one.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //ログメッセージをLogInfoModels[]に挿入
            _logInfoModels = new Collection<LogInfoModel>();
            // With no rows the loop is skipped, so LogInfoModels becomes an empty collection,
            // never null.
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    // Each row gets its own model. A field whose column is NULL keeps
                    // LogInfoModel's default value.
                    LogInfoModel tempLogInfoModels = new LogInfoModel();
                    //LOG_SEQ
                    if (DBNull.Value != sqliteDataReader["LOG_SEQ"])
                    {
                        // Convert.ToInt32 accepts any boxed numeric type, including Int64. A value
                        // above Int32.MaxValue throws OverflowException.
                        tempLogInfoModels.LogSeq = Convert.ToInt32(sqliteDataReader["LOG_SEQ"], null);
                    }
                    //REP_FLG
                    if (DBNull.Value != sqliteDataReader["REP_FLG"])
                    {
                        // A direct cast needs the provider to return a boxed bool for REP_FLG. Any
                        // other stored type throws InvalidCastException.
                        tempLogInfoModels.RepFlag = (bool)sqliteDataReader["REP_FLG"];
                    }
                    //INC_DATETIME
                    if (DBNull.Value != sqliteDataReader["INC_DATETIME"])
                    {
                        // Convert.ToDateTime accepts either a boxed DateTime or a string it can
                        // parse, so both storage forms load.
                        tempLogInfoModels.OutbreakTime = Convert.ToDateTime(sqliteDataReader["INC_DATETIME"], null);
                    }
                    //LOG_INFO
                    if (DBNull.Value != sqliteDataReader["LOG_INFO"])
                    {
                        // Direct string casts like this throw InvalidCastException if the column
                        // returns a non-text value.
                        tempLogInfoModels.LogContents = (string)sqliteDataReader["LOG_INFO"];
                    }
                    //DISP_USER_ID
                    if (DBNull.Value != sqliteDataReader["DISP_USER_ID"])
                    {
                        tempLogInfoModels.DispUserId = (string)sqliteDataReader["DISP_USER_ID"];
                    }
                    //DISP_EQUIPMENT_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_EQUIPMENT_NAME"])
                    {
                        tempLogInfoModels.DispEquipmentName = (string)sqliteDataReader["DISP_EQUIPMENT_NAME"];
                    }
                    //DISP_CAMERA_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_CAMERA_NAME"])
                    {
                        tempLogInfoModels.DispCameraName = (string)sqliteDataReader["DISP_CAMERA_NAME"];
                    }
                    //CATEGORY_DIV
                    if (DBNull.Value != sqliteDataReader["CATEGORY_DIV"])
                    {
                        // These ID columns are parsed from their string form, so an integer stored
                        // as text still loads. Non-numeric text throws FormatException.
                        tempLogInfoModels.CategoryDiv = int.Parse(sqliteDataReader["CATEGORY_DIV"].ToString(), null);
                    }
                    //MESSAGE_ID
                    if (DBNull.Value != sqliteDataReader["MESSAGE_ID"])
                    {
                        tempLogInfoModels.MessageId = int.Parse(sqliteDataReader["MESSAGE_ID"].ToString(), null);
                    }
                    // This repeats the test used when the SELECT was built. The ALARM_TYPE column
                    // exists only when the CASE expression was added, so reading the name without
                    // that column would fail.
                    if (ReportTypeManager.Instance.AlarmToLogInfoTable != null && ReportTypeManager.Instance.AlarmToLogInfoTable.Count > 0)
                    {
                        //ALARM_TYPE
                        if (DBNull.Value != sqliteDataReader["ALARM_TYPE"])
                        {
                            // Holds the alarm key that the CASE expression chose, or 0 when none
                            // of the table texts matched.
                            tempLogInfoModels.AlarmType = Convert.ToInt32(sqliteDataReader["ALARM_TYPE"], null);
                        }
                    }
                    //EQUIPMENT_ID
                    if (DBNull.Value != sqliteDataReader["EQUIPMENT_ID"])
                    {
                        tempLogInfoModels.EquipmentId = Convert.ToInt32(sqliteDataReader["EQUIPMENT_ID"], null);
                    }
                    //CAMERA_ID
                    if (DBNull.Value != sqliteDataReader["CAMERA_ID"])
                    {
                        tempLogInfoModels.CameraId = Convert.ToInt32(sqliteDataReader["CAMERA_ID"], null);
                    }
                    //SUMMER_FLG
                    if (DBNull.Value != sqliteDataReader["SUMMER_FLG"])
                    {
                        // Needs a boxed bool in the same way as REP_FLG.
                        tempLogInfoModels.SummerTimesFlag = (bool)sqliteDataReader["SUMMER_FLG"];
                    }
                    //TIME_ZONE
                    if (DBNull.Value != sqliteDataReader["TIME_ZONE"])
                    {
                        tempLogInfoModels.TimeZone = Convert.ToInt32(sqliteDataReader["TIME_ZONE"], null);
                    }
                    //SCREEN_ID
                    if (DBNull.Value != sqliteDataReader["SCREEN_ID"])
                    {
                        tempLogInfoModels.ScreenId = (string)sqliteDataReader["SCREEN_ID"];
                    }
                    //SEARCH_DATETIME
                    if (DBNull.Value != sqliteDataReader["SEARCH_DATETIME"])
                    {
                        tempLogInfoModels.SearchDateTime = Convert.ToDateTime(sqliteDataReader["SEARCH_DATETIME"], null);
                    }
                    //SEARCH_DAYOFWEEK
                    if (DBNull.Value != sqliteDataReader["SEARCH_DAYOFWEEK"])
                    {
                        // The stored values run from 1 to 7, with Sunday as 1, as written by
                        // RegisterLogInfoExecTrans. This is the numbering that the CondDayOfWeek
                        // bits select on.
                        tempLogInfoModels.SearchDayOfWeek = int.Parse(sqliteDataReader["SEARCH_DAYOFWEEK"].ToString(), null);
                    }
                    //REPORT_ID
                    if (DBNull.Value != sqliteDataReader["REPORT_ID"])
                    {
                        tempLogInfoModels.ReportId = int.Parse(sqliteDataReader["REPORT_ID"].ToString(), null);
                    }
                    //SEX_ID
                    if (DBNull.Value != sqliteDataReader["SEX_ID"])
                    {
                        tempLogInfoModels.SexId = int.Parse(sqliteDataReader["SEX_ID"].ToString(), null);
                    }
                    //AGE_ID
                    if (DBNull.Value != sqliteDataReader["AGE_ID"])
                    {
                        tempLogInfoModels.AgeId = int.Parse(sqliteDataReader["AGE_ID"].ToString(), null);
                    }
                    //GROUP_ID
                    if (DBNull.Value != sqliteDataReader["GROUP_ID"])
                    {
                        tempLogInfoModels.GroupId = int.Parse(sqliteDataReader["GROUP_ID"].ToString(), null);
                    }
                    //NOTE
                    if (DBNull.Value != sqliteDataReader["NOTE"])
                    {
                        tempLogInfoModels.Note = (string)sqliteDataReader["NOTE"];
                    }
                    //COUNTRY_ID
                    if (DBNull.Value != sqliteDataReader["COUNTRY_ID"])
                    {
                        tempLogInfoModels.CountryId = int.Parse(sqliteDataReader["COUNTRY_ID"].ToString(), null);
                    }
                    //RESULT_ID
                    if (DBNull.Value != sqliteDataReader["RESULT_ID"])
                    {
                        tempLogInfoModels.ResultId = int.Parse(sqliteDataReader["RESULT_ID"].ToString(), null);
                    }
                    //LOG_STATUS
                    if (DBNull.Value != sqliteDataReader["LOG_STATUS"])
                    {
                        // This is the only select method that reads LOG_STATUS into the model. The
                        // other readers leave LogStatus at its default.
                        tempLogInfoModels.LogStatus = int.Parse(sqliteDataReader["LOG_STATUS"].ToString(), null);
                    }
                    _logInfoModels.Add(tempLogInfoModels);
                }
            }
            // Closing the reader before returning leaves the shared select command ready for the
            // next select call.
            sqliteDataReader.Close();
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     for loopで表示条件を生成
        /// </summary>
        /// <param name="strStart">ORを表す文字列</param>
        /// <param name="strEnd">文字列終了子</param>
        /// <param name="searchConditionId">検索条件ID</param>
        /// <returns>string 生成されたSQL文 </returns>
        private string CreateSearchCondition(String strStart, String strEnd, Collection<int> searchConditionId)
        {
            // Starts with the prefix. When there are no IDs it is replaced below by an empty
            // string, so a caller never gets the prefix on its own.
            String strCond = strStart;
            // Separator added after every ID. Its length is exactly what the Remove call below
            // strips from the end.
            String strStr = ", ";

            if (searchConditionId != null && searchConditionId.Count > 0)
            {
                foreach (int reportId in searchConditionId)
                {
                    // For example, IDs 2 and 9 with prefix " AGE_ID IN (" give " AGE_ID IN (2, 9,
                    // " before the trim.
                    strCond += Convert.ToString((reportId), null) + strStr;
                }
                //最後の0x2cを削除
                strCond = strCond.Remove(strCond.Length - strStr.Length);
                strCond += strEnd;
            }
            else
            {
                // Null and empty collections both give an empty string, which the caller's
                // concatenation treats as no condition.
                strCond = string.Empty;
            }

            return strCond;
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        /// 
        ///     ログ中断処理再開時用
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void GapLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.GapLogInfoExecTrans()");

            // Reuses the shared select command. This query binds no parameters, but the clear
            // below still removes any that an earlier select left behind.
            SQLiteCommand sqlCommand = sqlSelectLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }

            // TLOG_INFOテーブルからSELECT文生成
            string sqlCmdString = null;
            // The outer select reads from the subquery alias T, and the reader looks columns up as
            // "T.LOG_SEQ" and so on. Those lookups depend on the column names SQLite reports for
            // this query form. Changing the alias or the outer column list means changing every
            // lookup below.
            sqlCmdString =
                "SELECT  "
                + "T.LOG_SEQ"
                + ", T.REP_FLG"
                + ", T.INC_DATETIME"
                + ", T.LOG_INFO"
                + ", T.EQUIPMENT_ID"
                + ", T.CAMERA_ID"
                + ", T.SUMMER_FLG"
                + ", T.TIME_ZONE"
                + ", T.DISP_EQUIPMENT_NAME"
                + ", T.DISP_CAMERA_NAME"
                + ", T.DISP_USER_ID"
                + ", T.SCREEN_ID"
                + ", T.SEARCH_DATETIME"
                + ", T.SEARCH_DAYOFWEEK"
                + ", T.REPORT_ID"
                + ", T.SEX_ID"
                + ", T.AGE_ID"
                + ", T.GROUP_ID"
                + ", T.NOTE"
                + ", T.COUNTRY_ID"
                + ", T.RESULT_ID"
                + ", T.MESSAGE_ID "
                + "FROM ("
                + "SELECT  "
                + " LOG_SEQ"
                + ",REP_FLG"
                + ",INC_DATETIME"
                + ",LOG_INFO"
                + ",EQUIPMENT_ID"
                + ",CAMERA_ID "
                + ",SUMMER_FLG"
                + ",TIME_ZONE"
                + ",DISP_EQUIPMENT_NAME"
                + ",DISP_CAMERA_NAME"
                + ",DISP_USER_ID"
                + ",SCREEN_ID "
                + ",SEARCH_DATETIME "
                + ",SEARCH_DAYOFWEEK "
                + ",REPORT_ID "
                + ",SEX_ID "
                + ",AGE_ID "
                + ",GROUP_ID "
                + ",NOTE "
                + ",COUNTRY_ID "
                + ",RESULT_ID "
                + ",MESSAGE_ID "
                + " FROM T_TLOG_INFO "
                + " WHERE  "
                + "  LOG_STATUS = " + Convert.ToString(DataLogInfoModel.LogStatus, null)
                + " ORDER BY "
                + " SEARCH_DATETIME DESC"
                + ",LOG_SEQ DESC"
                + " LIMIT "
                + Convert.ToString(DataLogInfoModel.LogCount, null)
                + ") T"; //取得件数は、ログ取得開始時にSettingLogInfoExecTrans()から設定された最大値をセットする

            //
            if (connection == null)
            {
                // No count query runs before this point, unlike in LogInfoExecTrans. This is
                // therefore the first place where a null connection is rejected.
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //ログメッセージをLogInfoModels[]に挿入
            Collection<int> aryLogSequences = new Collection<int>();
            // LogSequences must not be null. The backing field is used directly, so the model must
            // already exist, for example through an earlier use of DataLogInfoModel.
            for (int i = 0; i < _dataLogInfoModel.LogSequences.Length; i++)
            {
                // Copies the sequence numbers already held into a Collection so that Contains can
                // test each row. Each test scans the whole collection.
                aryLogSequences.Add(_dataLogInfoModel.LogSequences[i]);
            }

            _logInfoModels = new Collection<LogInfoModel>();
            //データがある間ループ
            while (sqliteDataReader.Read())
            {
                //すでに登録済のログではない場合      
                if (aryLogSequences.Contains(Convert.ToInt32(sqliteDataReader["T.LOG_SEQ"], null)) == false)
                {
                    // Rows whose LOG_SEQ is in LogSequences are skipped, so the result holds only
                    // rows from the newest LogCount rows that are not already in the list. For
                    // example, with LogCount 5, the five newest rows at sequences 50 down to 46,
                    // and LogSequences {50, 49}, the models come from 48, 47 and 46.
                    LogInfoModel tempLogInfoModels = new LogInfoModel();
                    //LOG_SEQ
                    if (DBNull.Value != sqliteDataReader["T.LOG_SEQ"])
                    {
                        tempLogInfoModels.LogSeq = Convert.ToInt32(sqliteDataReader["T.LOG_SEQ"], null);
                    }
                    //REP_FLG
                    if (DBNull.Value != sqliteDataReader["T.REP_FLG"])
                    {
                        tempLogInfoModels.RepFlag = (bool)sqliteDataReader["T.REP_FLG"];
                    }
                    //INC_DATETIME
                    if (DBNull.Value != sqliteDataReader["T.INC_DATETIME"])
                    {
                        tempLogInfoModels.OutbreakTime = Convert.ToDateTime(sqliteDataReader["T.INC_DATETIME"], null);
                    }
                    //LOG_INFO
                    if (DBNull.Value != sqliteDataReader["T.LOG_INFO"])
                    {
                        tempLogInfoModels.LogContents = (string)sqliteDataReader["T.LOG_INFO"];
                    }
                    //DISP_USER_ID
                    if (DBNull.Value != sqliteDataReader["T.DISP_USER_ID"])
                    {
                        tempLogInfoModels.DispUserId = (string)sqliteDataReader["T.DISP_USER_ID"];
                    }
                    //DISP_EQUIPMENT_NAME
                    if (DBNull.Value != sqliteDataReader["T.DISP_EQUIPMENT_NAME"])
                    {
                        tempLogInfoModels.DispEquipmentName = (string)sqliteDataReader["T.DISP_EQUIPMENT_NAME"];
                    }
                    //DISP_CAMERA_NAME
                    if (DBNull.Value != sqliteDataReader["T.DISP_CAMERA_NAME"])
                    {
                        tempLogInfoModels.DispCameraName = (string)sqliteDataReader["T.DISP_CAMERA_NAME"];
                    }
                    //EQUIPMENT_ID
                    if (DBNull.Value != sqliteDataReader["T.EQUIPMENT_ID"])
                    {
                        tempLogInfoModels.EquipmentId = Convert.ToInt32(sqliteDataReader["T.EQUIPMENT_ID"], null);
                    }
                    //CAMERA_ID
                    if (DBNull.Value != sqliteDataReader["T.CAMERA_ID"])
                    {
                        tempLogInfoModels.CameraId = Convert.ToInt32(sqliteDataReader["T.CAMERA_ID"], null);
                    }
                    //SUMMER_FLG
                    if (DBNull.Value != sqliteDataReader["T.SUMMER_FLG"])
                    {
                        tempLogInfoModels.SummerTimesFlag = (bool)sqliteDataReader["T.SUMMER_FLG"];
                    }
                    //TIME_ZONE
                    if (DBNull.Value != sqliteDataReader["T.TIME_ZONE"])
                    {
                        tempLogInfoModels.TimeZone = Convert.ToInt32(sqliteDataReader["T.TIME_ZONE"], null);
                    }
                    //SCREEN_ID
                    if (DBNull.Value != sqliteDataReader["T.SCREEN_ID"])
                    {
                        tempLogInfoModels.ScreenId = (string)sqliteDataReader["T.SCREEN_ID"];
                    }
                    //SEARCH_DATETIME
                    if (DBNull.Value != sqliteDataReader["T.SEARCH_DATETIME"])
                    {
                        tempLogInfoModels.SearchDateTime = Convert.ToDateTime(sqliteDataReader["T.SEARCH_DATETIME"], null);
                    }
                    //SEARCH_DAYOFWEEK
                    if (DBNull.Value != sqliteDataReader["T.SEARCH_DAYOFWEEK"])
                    {
                        tempLogInfoModels.SearchDayOfWeek = int.Parse(sqliteDataReader["T.SEARCH_DAYOFWEEK"].ToString(), null);
                    }
                    //REPORT_ID
                    if (DBNull.Value != sqliteDataReader["T.REPORT_ID"])
                    {
                        tempLogInfoModels.ReportId = int.Parse(sqliteDataReader["T.REPORT_ID"].ToString(), null);
                    }
                    //SEX_ID
                    if (DBNull.Value != sqliteDataReader["T.SEX_ID"])
                    {
                        tempLogInfoModels.SexId = int.Parse(sqliteDataReader["T.SEX_ID"].ToString(), null);
                    }
                    //AGE_ID
                    if (DBNull.Value != sqliteDataReader["T.AGE_ID"])
                    {
                        tempLogInfoModels.AgeId = int.Parse(sqliteDataReader["T.AGE_ID"].ToString(), null);
                    }
                    //GROUP_ID
                    if (DBNull.Value != sqliteDataReader["T.GROUP_ID"])
                    {
                        tempLogInfoModels.GroupId = int.Parse(sqliteDataReader["T.GROUP_ID"].ToString(), null);
                    }
                    //NOTE
                    if (DBNull.Value != sqliteDataReader["T.NOTE"])
                    {
                        tempLogInfoModels.Note = (string)sqliteDataReader["T.NOTE"];
                    }
                    //COUNTRY_ID
                    if (DBNull.Value != sqliteDataReader["T.COUNTRY_ID"])
                    {
                        tempLogInfoModels.CountryId = int.Parse(sqliteDataReader["T.COUNTRY_ID"].ToString(), null);
                    }
                    //RESULT_ID
                    if (DBNull.Value != sqliteDataReader["T.RESULT_ID"])
                    {
                        tempLogInfoModels.ResultId = int.Parse(sqliteDataReader["T.RESULT_ID"].ToString(), null);
                    }
                    //MESSAGE_ID
                    if (DBNull.Value != sqliteDataReader["T.MESSAGE_ID"])
                    {
                        // MESSAGE_ID is read here, but CATEGORY_DIV is not, because the inner
                        // query does not select it.
                        tempLogInfoModels.MessageId = int.Parse(sqliteDataReader["T.MESSAGE_ID"].ToString(), null);
                    }

                    _logInfoModels.Add(tempLogInfoModels);
                }
            }
            sqliteDataReader.Close();
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     
        ///     ログ中断処理開始時用
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void SettingLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.SettingLogInfoExecTrans()");

            SQLiteCommand sqlCommand = sqlSelectLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }
            //検索期間
            string strDateTimeCond;
            if (DataLogInfoModel.StartDate != Convert.ToDateTime("9999/12/31 23:59:59"))
            {
                sqlCommand.Parameters.Add("@selectStartPeliod", DbType.DateTime).Value = DataLogInfoModel.StartDate;
                sqlCommand.Parameters.Add("@selectEndPeriod", DbType.DateTime).Value = DataLogInfoModel.EndDate;
                // For example, with EndDate 12:00:00 a row stamped exactly 12:00:00 is returned
                // here and counted by GetSettingLogCount. The count and the rows therefore use the
                // same boundary.
                strDateTimeCond = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME <= @selectEndPeriod AND";
            }
            else
            {
                // With no period the WHERE clause is just the status test, because a null fragment
                // adds nothing to the string.
                strDateTimeCond = null;
            }

            //取得件数取得
            _dataLogInfoModel.LogCount = GetSettingLogCount(connection, DataLogInfoModel.LogCount, DataLogInfoModel.LogStatus, DataLogInfoModel.StartDate, DataLogInfoModel.EndDate);

            // TLOG_INFOテーブルからSELECT文生成
            string sqlCmdString = null;
            // The LIMIT comes from MaxNumber. The LogCount set just above by GetSettingLogCount is
            // not used here; GapLogInfoExecTrans later uses it as its own LIMIT.
            sqlCmdString =
                "SELECT "
                + " LOG_SEQ"
                + ",REP_FLG"
                + ",INC_DATETIME"
                + ",LOG_INFO"
                + ",EQUIPMENT_ID"
                + ",CAMERA_ID "
                + ",SUMMER_FLG"
                + ",TIME_ZONE"
                + ",DISP_EQUIPMENT_NAME"
                + ",DISP_CAMERA_NAME"
                + ",DISP_USER_ID"
                + ",SCREEN_ID "
                + ",SEARCH_DATETIME "
                + ",SEARCH_DAYOFWEEK "
                + ",REPORT_ID "
                + ",SEX_ID "
                + ",AGE_ID "
                + ",GROUP_ID "
                + ",NOTE "
                + ",COUNTRY_ID "
                + ",RESULT_ID "
                + ",MESSAGE_ID "
                + " FROM T_TLOG_INFO "
                //#ST897 DBからのログ取得件数チェック
                + " WHERE "
                + strDateTimeCond
                + " LOG_STATUS = " + Convert.ToString(DataLogInfoModel.LogStatus, null)
                + " ORDER BY "
                + " SEARCH_DATETIME DESC"
                + ",LOG_SEQ DESC"
                + " LIMIT "
                + Convert.ToString(DataLogInfoModel.MaxNumber, null);

            //
            if (connection == null)
            {
                // GetSettingLogCount has already been called with this connection and rejects null
                // in the same way, so a null connection fails there first.
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //ログメッセージをLogInfoModels[]に挿入
            _logInfoModels = new Collection<LogInfoModel>();
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    LogInfoModel tempLogInfoModels = new LogInfoModel();
                    // Unlike the other readers, these columns have no DBNull checks. A null value
                    // in any of them throws here, so the rows read by this method must have them
                    // filled.
                    tempLogInfoModels.LogSeq = Convert.ToInt32(sqliteDataReader["LOG_SEQ"], null);
                    tempLogInfoModels.RepFlag = (bool)sqliteDataReader["REP_FLG"];
                    tempLogInfoModels.OutbreakTime = Convert.ToDateTime(sqliteDataReader["INC_DATETIME"], null);
                    tempLogInfoModels.LogContents = (string)sqliteDataReader["LOG_INFO"];
                    tempLogInfoModels.DispUserId = (string)sqliteDataReader["DISP_USER_ID"];
                    tempLogInfoModels.DispEquipmentName = (string)sqliteDataReader["DISP_EQUIPMENT_NAME"];
                    tempLogInfoModels.DispCameraName = (string)sqliteDataReader["DISP_CAMERA_NAME"];
                    tempLogInfoModels.EquipmentId = Convert.ToInt32(sqliteDataReader["EQUIPMENT_ID"], null);
                    tempLogInfoModels.CameraId = Convert.ToInt32(sqliteDataReader["CAMERA_ID"], null);
                    tempLogInfoModels.SummerTimesFlag = (bool)sqliteDataReader["SUMMER_FLG"];
                    tempLogInfoModels.TimeZone = Convert.ToInt32(sqliteDataReader["TIME_ZONE"], null);
                    tempLogInfoModels.ScreenId = (string)sqliteDataReader["SCREEN_ID"];
                    tempLogInfoModels.SearchDateTime = Convert.ToDateTime(sqliteDataReader["SEARCH_DATETIME"], null);
                    // From this column on, NULL values are skipped, and those fields keep the
                    // model's defaults.
                    if (DBNull.Value != sqliteDataReader["SEARCH_DAYOFWEEK"])
                    {
                        tempLogInfoModels.SearchDayOfWeek = int.Parse(sqliteDataReader["SEARCH_DAYOFWEEK"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["REPORT_ID"])
                    {
                        tempLogInfoModels.ReportId = int.Parse(sqliteDataReader["REPORT_ID"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["SEX_ID"])
                    {
                        tempLogInfoModels.SexId = int.Parse(sqliteDataReader["SEX_ID"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["AGE_ID"])
                    {
                        tempLogInfoModels.AgeId = int.Parse(sqliteDataReader["AGE_ID"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["GROUP_ID"])
                    {
                        tempLogInfoModels.GroupId = int.Parse(sqliteDataReader["GROUP_ID"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["NOTE"])
                    {
                        tempLogInfoModels.Note = (string)sqliteDataReader["NOTE"];
                    }
                    if (DBNull.Value != sqliteDataReader["COUNTRY_ID"])
                    {
                        tempLogInfoModels.CountryId = int.Parse(sqliteDataReader["COUNTRY_ID"].ToString(), null);
                    }
                    if (DBNull.Value != sqliteDataReader["RESULT_ID"])
                    {
                        tempLogInfoModels.ResultId = int.Parse(sqliteDataReader["RESULT_ID"].ToString(), null);
                    }
                    //MESSAGE_ID
                    if (DBNull.Value != sqliteDataReader["MESSAGE_ID"])
                    {
                        tempLogInfoModels.MessageId = int.Parse(sqliteDataReader["MESSAGE_ID"].ToString(), null);
                    }
                    _logInfoModels.Add(tempLogInfoModels);
                }
            }
            sqliteDataReader.Close();
        }

        /// <summary>
        /// CREATE METHOD OVERLOAD
        /// 
        ///     コンストラクタ処理です。
        ///     （システム)
        public SqlLogInfo(IContainer container)
        {
            // Registering with the container lets it dispose this component along with its other
            // components.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            container.Add(this);
            // Registration happens before InitializeComponent, so the component is already in the
            // container while its commands are being built.
            InitializeComponent();
        }
        /// <summary>
        ///     ログ内容登録INSERT文を生成する機能です。
        /// 
        ///     （機能説明）
        ///     パラメータ欄にセットされた登録と年代分析に必要なログ内容（発生日時、ログ状態、ログ、機器ID、カメラID、機器表示名称、カメラ表示名称、
        ///     ログインユーザID、サマータイムフラグ、タイムゾーン、サマータイム開始日時、サマータイム終了日時、画面ID、日時(時単位)、曜日、冗長用フラグ）を
        ///     T_TLOG_INFOデータベースに登録するSQL文を生成し、asdb.dbデータベースに発行します。
        ///     なお、SQL文生成時にタイムゾーン、サマータイムから現地時刻を求め、
        ///     曜日を逆算出、日時(時単位)、曜日データを作成します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void RegisterLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.RegisterLogInfoExecTrans()");

            //内部変数初期化
            string strLogContents = "--";
            // "--" is the stored placeholder for each text that is not supplied or that a lookup
            // below cannot find.
            string strDispLogUserId = "--";
            string strDispCameraName = "--";
            string strDispEquipmentName = "--";
            // Never assigned, so it stays null. Both it and strDebugString appear only in the
            // error text built after the last retry.
            string sqlInsertCmdString = null;
            string strDebugString = null;
            string strDispScreenId = "--";

            // Zero means no equipment, camera or user. It is stored as 0, and a zero ID also skips
            // its lookup below.
            int nEquipmentId = 0;
            int nCameraId = 0;
            int nLogUserSeq = 0;
            int nDispTimeZone = 0;
            int nDispMessageId = 0;
            int nDispCategoryDiv = 0;

            bool bDispSummerFlag = false;

            // Every branch of the switch below assigns this value, and it is read after the switch
            // for the day of week. That value is LocalTime.DayOfWeek plus one, so Sunday (0) is
            // stored as 1 and Saturday (6) as 7, which match the CondDayOfWeek bits 0x01 and 0x40.
            AsDateTime AsDateTime;
            // Declared outside the retry loop so that each attempt's finally block can reach the
            // reader a successful ExecQuery returned.
            SQLiteDataReader sqliteDataReader = null;

            SQLiteCommand sqlCommand;

            //カメラ日時有・無判定
            if (DataLogInfoModel.CameraDateTime == DateTime.MinValue)
            {
                // カメラ日時無
                sqlCommand = sqlAddLogInfo;
            }
            else
            {
                // カメラ日時有
                sqlCommand = sqlAddLogInfo_CameraDateTime;
            }

            //ログ状態
            int nDispLogStatus = DataLogInfoModel.LogStatus;

            //ログ内容
            if (DataLogInfoModel.LogContents.Length != 0)
            {
                // LogContents must not be null, because its Length is read. An empty string is
                // stored as "--".
                strLogContents = DataLogInfoModel.LogContents;
            }

            //機器ID
            if (DataLogInfoModel.LogEquipmentSeq != 0)
            {
                // A zero sequence leaves the ID at 0, which skips the equipment lookup below. A
                // negative sequence is kept as the ID but also skips the lookup, because that
                // needs a positive value.
                nEquipmentId = DataLogInfoModel.LogEquipmentSeq;
            }
            //カメラID
            if (DataLogInfoModel.LogCameraSeq != 0)
            {
                // The same rule applies to the camera: only a positive ID triggers the camera-name
                // lookup below.
                nCameraId = DataLogInfoModel.LogCameraSeq;
            }


            //ログインユーザID
            if ((string.IsNullOrEmpty(DataLogInfoModel.LogUserName)) && (DataLogInfoModel.LogUserSeq != 0))
            {
                // The sequence is kept only when no user name was supplied. A supplied name always
                // wins, and no user lookup happens.
                nLogUserSeq = DataLogInfoModel.LogUserSeq;
            }

            //

            Camera equipmentInfo2 = new Camera();
            if (nCameraId > 0)
            {
                // The camera name comes from the local DBDataTable cache once it is initialized,
                // and otherwise from the remote object. In both paths 0 means success and only the
                // first row is read. On any other result the name stays "--".
                if (DBDataTable.Initialized)
                {
                    DataTable dt;
                    // Row 0 is read without checking the row count, so a success result must come
                    // with at least one row in dt.
                    if (0 == DBDataTable.GetCameraInfo(nCameraId, out dt))
                    {
                        strDispCameraName = DBCommon.ConvertSingleQuote(Convert.ToString(dt.Rows[0]["CAMERA_NAME"], null));
                    }
                }
                else
                {
                    // カメラデータ格納クラス
                    CameraModel CameraModelTable = new CameraModel();

                    // 検索条件ＩＤ
                    if (0 == ASDBRemoteObjectWrapper.GetCameraInfo(nCameraId, ref CameraModelTable))
                    {
                        // カメラ名(表示名称)
                        strDispCameraName = DBCommon.ConvertSingleQuote(Convert.ToString(CameraModelTable.CameraName, null));
                    }
                }
            }
            //
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            // This sets the order of precedence for the equipment name. A looked-up name is used
            // when the equipment ID is positive. DispEquipmentName is used only when the ID is 0
            // or negative. ForceEquipmentName, if not empty, overrides both. If the lookup fails
            // for a positive ID, the name stays "--" even when DispEquipmentName is set.
            if (nEquipmentId > 0)
            {
                // Unlike the camera name, the equipment name is always fetched through the remote
                // object. There is no local-cache path for it.
                EquipmentModel equipmentModel = new EquipmentModel();
                if (0 == ASDBRemoteObjectWrapper.GetEquipmentInfo(nEquipmentId, ref equipmentModel))
                {
                    strDispEquipmentName = DBCommon.ConvertSingleQuote(Convert.ToString(equipmentModel.EquipmentName, null));
                }
            }
            //機器表示名称、TLOGに保存する情報, DataLogInfoModel.DispEquipmentName;
            else if (DataLogInfoModel.DispEquipmentName != null)
            {                
                // An empty DispEquipmentName is stored as an empty string. Only null keeps the
                // "--" placeholder.
                strDispEquipmentName = DataLogInfoModel.DispEquipmentName;
            }

            //
            if (!String.IsNullOrEmpty(DataLogInfoModel.ForceEquipmentName))
            {
                // ForceEquipmentName is stored as given, without the single-quote conversion that
                // the looked-up names go through.
                strDispEquipmentName = DataLogInfoModel.ForceEquipmentName;
            }
            //ログインユーザID
            if (string.IsNullOrEmpty(DataLogInfoModel.LogUserName))
            {
                // A positive sequence looks the user up remotely. The result's UserId is read
                // directly, so the call must fill temUserId.
                if (nLogUserSeq > 0)
                {
                    UserDataModel temUserId = null;
                    // このログに表示するためのユーザー情報
                    ASDBRemoteObjectWrapper.GetUserInfo(nLogUserSeq, ref temUserId);
                    strDispLogUserId = temUserId.UserId;
                }
                else
                {
                    // A zero or negative sequence gives an empty user ID, which the check below
                    // turns into "--".
                    strDispLogUserId = "";
                }
                // An empty user ID becomes "--", so the stored column never holds an empty string
                // from this path.
                if (strDispLogUserId.Length < 1)
                {
                    strDispLogUserId = "--";
                }
                else
                {
                    strDispLogUserId = DBCommon.ConvertSingleQuote(strDispLogUserId);
                }
            }
            else
            {
                // A supplied LogUserName is stored as given. It gets neither the single-quote
                // conversion nor the "--" fallback.
                strDispLogUserId = DataLogInfoModel.LogUserName;
            }
            //サマータイムフラグ
            bDispSummerFlag = DataLogInfoModel.SummerTimesFlag;
            //タイムゾーン
            nDispTimeZone = DataLogInfoModel.TimeZone;
            //スクリーンID
            strDispScreenId = DBCommon.ConvertSingleQuote(DataLogInfoModel.ScreenId);

            //メッセージID
            if (DataLogInfoModel.MessageId != 0)
            {
                nDispMessageId = DataLogInfoModel.MessageId;
            }

            //カテゴリ区分
            if (DataLogInfoModel.CategoryDiv != 0)
            {
                nDispCategoryDiv = DataLogInfoModel.CategoryDiv;
            }

            //発生日時
            switch (nDispLogStatus)
            {
                //危険状態発生時
                case (int)EventLogStatus.Occurrence:
                    // INC_DATETIME stores OutbreakTime unchanged. SEARCH_DATETIME stores the
                    // LocalTime that AsDateTime returns for OutbreakTime with the model's time
                    // zone and summer-time flag. The search filters in this class test
                    // SEARCH_DATETIME.
                    sqlCommand.Parameters["@logOutbreakTime"].Value = DataLogInfoModel.OutbreakTime;
                    AsDateTime = new AsDateTime(DataLogInfoModel.OutbreakTime, nDispTimeZone, bDispSummerFlag);
                    // Formatting to "yyyy/MM/dd HH:mm:ss" and parsing back drops the fractional
                    // seconds of the local time. For example, 10:15:30.789 is stored as 10:15:30.
                    // The parse uses the current culture, which must accept this pattern.
                    sqlCommand.Parameters["@logSerchDatetime"].Value = Convert.ToDateTime(AsDateTime.LocalTime.ToString("yyyy/MM/dd HH:mm:ss"));
                    break;
                //危険状態からの復帰時
                case (int)EventLogStatus.Recover:
                    if (DataLogInfoModel.OutbreakTime.Equals(DateTime.MaxValue))
                    {
                        sqlCommand.Parameters["@logOutbreakTime"].Value = DataLogInfoModel.OutbreakTime;
                        AsDateTime = new AsDateTime(DataLogInfoModel.OutbreakTime, nDispTimeZone, bDispSummerFlag);
                        sqlCommand.Parameters["@logSerchDatetime"].Value = Convert.ToDateTime(AsDateTime.LocalTime.ToString("yyyy/MM/dd HH:mm:ss"));
                    }
                    else
                    {
                        sqlCommand.Parameters["@logOutbreakTime"].Value = DataLogInfoModel.OutbreakTime;
                        AsDateTime = new AsDateTime(DataLogInfoModel.OutbreakTime, nDispTimeZone, bDispSummerFlag);
                        sqlCommand.Parameters["@logSerchDatetime"].Value = Convert.ToDateTime(AsDateTime.LocalTime.ToString("yyyy/MM/dd HH:mm:ss"));
                    }
                    break;
                // Any status other than occurrence or recovery is dated the same way as an
                // occurrence.
                default:
                    sqlCommand.Parameters["@logOutbreakTime"].Value = DataLogInfoModel.OutbreakTime;
                    AsDateTime = new AsDateTime(DataLogInfoModel.OutbreakTime, nDispTimeZone, bDispSummerFlag);
                    sqlCommand.Parameters["@logSerchDatetime"].Value = Convert.ToDateTime(AsDateTime.LocalTime.ToString("yyyy/MM/dd HH:mm:ss"));
                    break;
            }

            //ログ状態
            sqlCommand.Parameters["@logStatus"].Value = nDispLogStatus;
            //ログ内容
            sqlCommand.Parameters["@logContents"].Value = strLogContents;
            //機器ID
            sqlCommand.Parameters["@logEquipmentId"].Value = nEquipmentId;
            //カメラID
            sqlCommand.Parameters["@logCameraId"].Value = nCameraId;
            //機器表示名称
            sqlCommand.Parameters["@logEquipmentName"].Value = strDispEquipmentName;
            //カメラ表示名称
            sqlCommand.Parameters["@logCameraName"].Value = strDispCameraName;
            //ログインユーザID
            sqlCommand.Parameters["@logUserId"].Value = strDispLogUserId;
            // サマータイム
            sqlCommand.Parameters["@logSummerFlag"].Value = bDispSummerFlag;
            //タイムゾーン
            sqlCommand.Parameters["@logTimeZone"].Value = nDispTimeZone;
            //スクリーンID
            sqlCommand.Parameters["@logScreenId"].Value = strDispScreenId;
            //メッセージID
            sqlCommand.Parameters["@messageId"].Value = nDispMessageId;
            //カテゴリ区分
            sqlCommand.Parameters["@categoryDiv"].Value = nDispCategoryDiv;
            //曜日(発生時間から変換)
            sqlCommand.Parameters["@logDayOfWeek"].Value = (DayOfWeek)((int)(AsDateTime.LocalTime.DayOfWeek + 1));
            //検索条件(イベント種別)
            sqlCommand.Parameters["@logReportId"].Value = DataLogInfoModel.ReportId;
            //検索条件(性別)
            sqlCommand.Parameters["@logSexId"].Value = DataLogInfoModel.SexId;
            //検索条件(年代)
            sqlCommand.Parameters["@logAgeId"].Value = DataLogInfoModel.AgeId;
            //検索条件(グループ)
            sqlCommand.Parameters["@logGroupId"].Value = DataLogInfoModel.GroupId;
            //検索条件(NOTE)
            sqlCommand.Parameters["@logNote"].Value = DataLogInfoModel.Note;
            //検索条件(国)
            sqlCommand.Parameters["@logCountryId"].Value = DataLogInfoModel.CountryId;
            //冗長用フラグ
            sqlCommand.Parameters["@repFlg"].Value = DataLogInfoModel.RepFlag;
            //カメラ日時
            if (DataLogInfoModel.CameraDateTime != DateTime.MinValue)
            {
                // Set only for the camera-time insert, since sqlAddLogInfo declares no camera
                // date/time parameter.
                sqlCommand.Parameters["@cameraDateTime"].Value = DataLogInfoModel.CameraDateTime;
            }

            //検索条件結果ID
            sqlCommand.Parameters["@logResultId"].Value = DataLogInfoModel.ResultId;

            //コマンド タイムアウト 10秒で設定する為
            sqlCommand.CommandTimeout = 10;

            //
            if (connection == null)
            {
                // All values are already bound on the shared insert command when this check runs.
                // The next call overwrites them by name.
                throw new ArgumentNullException("connection");
            }

            //DB書き込みリトライ回数数分処理を行う
            for (int i = 0; i <= RETRY_COUNT; i++)
            {
                // The values are bound once before the loop, so every attempt sends the same row.
                // With RETRY_COUNT at 18 the loop makes up to 19 attempts, i from 0 to 18. A busy
                // error, SQLite result code 5, ends an attempt, and the next one starts with no
                // wait. Any other SQLiteException is rethrown at once.
                try
                {
                    //ApLog出力
                    APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.RegisterLogInfoExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");

                    //FWに依頼
                    sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);
                    //成功時
                    //戻るよ
                    break;
                }
                //DB書き込みでエラーが発生した場合
                catch (SQLiteException ex)
                {
                    //エラー内容がビジーエラーではなかった場合
                    if (ex.ErrorCode != 5)
                    {
                        //ApLog出力
                        APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.RegisterLogInfoExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                    //リトライ回数分処理を行った場合
                    else if (i == RETRY_COUNT)
                    {
                        //ステートメント
                        StringBuilder dbWriteLogOutput = new StringBuilder();

                        //エラー内容内容設定
                        dbWriteLogOutput.Append(ex.Message);
                        // sqlInsertCmdString is null, so this Append adds nothing, and the
                        // '|'-separated values follow the exception message directly. The null
                        // strDebugString later shows up as an empty field between two '|' marks.
                        dbWriteLogOutput.Append(sqlInsertCmdString);
                        dbWriteLogOutput.Append("|" + nDispLogStatus);
                        dbWriteLogOutput.Append("|" + strLogContents);
                        dbWriteLogOutput.Append("|" + nEquipmentId);
                        dbWriteLogOutput.Append("|" + nCameraId);
                        dbWriteLogOutput.Append("|" + strDispEquipmentName);
                        dbWriteLogOutput.Append("|" + strDispCameraName);
                        dbWriteLogOutput.Append("|" + strDispLogUserId);
                        dbWriteLogOutput.Append("|" + bDispSummerFlag);
                        dbWriteLogOutput.Append("|" + nDispTimeZone);
                        dbWriteLogOutput.Append("|" + strDebugString);
                        dbWriteLogOutput.Append("|" + strDispScreenId);
                        dbWriteLogOutput.Append("|" + nDispMessageId);
                        dbWriteLogOutput.Append("|" + nDispCategoryDiv);

                        //ApLog出力
                        APLog.Print("AsDB", APLog.LogLevel.Error, "SqlLogInfo.RegisterLogInfoExecTrans() ex=" + dbWriteLogOutput.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                }
                finally
                {
                    // The reader is closed after every attempt, not only the successful one. A
                    // failed attempt can still leave a reader assigned from an earlier pass, and
                    // it must not stay open while the next attempt runs on the same connection.
                    if (sqliteDataReader != null)
                    {
                        if (!sqliteDataReader.IsClosed)
                        {
                            sqliteDataReader.Close();
                        }
                    }
                }
                
            }

            //
            sqliteDataReader = null;
            //
            // 機器情報解放
            equipmentInfo.Dispose();
            // Released once the retry loop ends normally. If an exception is rethrown above, this
            // line is not reached.
            equipmentInfo = null;
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     （機能説明）
        ///     パラメータ欄にセットされた取得のためのログ条件（ログ状態、取得件数）を
        ///     指定して、T_TLOG_INFOデータベースからログ内容を取得するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        /// <param name="LogCount"> 取得件数 </param>
        ///
        public int GetLogCount(SQLiteDBConnection connection, int maxLogCount, int logStatus, DateTime startDate, DateTime endDate)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.GetLogCount()");

            // Stays 0 when the query returns no row, and the caller then receives 0.
            int logCount = 0;

            //検索期間
            string strDateTimeCond;
            SQLiteCommand sqlCommand;
            // This uses sqlSelectLogCount rather than sqlSelectLogInfo. Running the count from
            // inside LogInfoExecTrans therefore does not disturb the parameters already added to
            // the select command.
            sqlCommand = sqlSelectLogCount;
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }
            // The no-period test reads DataLogInfoModel.StartDate, but the bound values come from
            // startDate and endDate. LogInfoExecTrans passes the model's own dates, so the two
            // agree there.
            if (DataLogInfoModel.StartDate != Convert.ToDateTime("9999/12/31 23:59:59"))
            {
                sqlCommand.Parameters.Add("@selectStartPeliod", DbType.DateTime).Value = startDate;
                sqlCommand.Parameters.Add("@selectEndPeriod", DbType.DateTime).Value = endDate;
                // The exclusive end matches LogInfoExecTrans, so the count and the rows listed use
                // the same period.
                strDateTimeCond = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME < @selectEndPeriod AND";
            }
            else
            {
                strDateTimeCond = null;
            }

            // T_LOG_INFOテーブルからSELECT文生成
            string sqlCmdString =
                "SELECT "
                + " COUNT(*) AS LOG_COUNT "
                + "FROM T_TLOG_INFO "
                + "WHERE " + strDateTimeCond + " LOG_STATUS = " + logStatus;

            // For example, with logStatus 1 and no period the text is "SELECT  COUNT(*) AS
            // LOG_COUNT FROM T_TLOG_INFO WHERE  LOG_STATUS = 1".
            sqlCommand.CommandText = sqlCmdString;

            //
            if (connection == null)
            {
                // CommandText has already been replaced when a null connection is rejected here.
                // The next call rewrites it anyway.
                throw new ArgumentNullException("connection");
            }
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //取得件数データ有り？ならログ件数取得
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    // COUNT(*) always yields one row, so this loop body runs once.
                    logCount = Convert.ToInt32(sqliteDataReader["LOG_COUNT"], null);
                }

                //最大値が設定されたログ件数以上の場合、ログ件数をにする
                if (logCount > maxLogCount)
                {
                    // For example, 1500 matching rows with maxLogCount 1000 returns 1000, while
                    // 300 rows returns 300.
                    logCount = maxLogCount;
                }
            }

            sqliteDataReader.Close();

            return logCount;
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     （機能説明）
        ///     パラメータ欄にセットされた取得のためのログ条件（ログ状態、取得件数）を
        ///     指定して、T_TLOG_INFOデータベースからログ内容を取得するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        ///     ログ中断処理開始時用
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        /// <param name="LogCount"> 取得件数 </param>
        ///
        public int GetSettingLogCount(SQLiteDBConnection connection, int maxLogCount, int logStatus, DateTime startDate, DateTime endDate)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.GetSettingLogCount()");

            // Follows the same steps as the five-argument GetLogCount. Only the debug text and the
            // inclusive period end differ.
            int logCount = 0;

            //検索期間
            string strDateTimeCond;
            SQLiteCommand sqlCommand;
            // Shares sqlSelectLogCount with GetLogCount, so the parameters and text it leaves
            // behind are replaced on that method's next call.
            sqlCommand = sqlSelectLogCount;
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }
            // As in GetLogCount, the no-period test reads the model's StartDate, while the bound
            // values come from the arguments.
            if (DataLogInfoModel.StartDate != Convert.ToDateTime("9999/12/31 23:59:59"))
            {
                sqlCommand.Parameters.Add("@selectStartPeliod", DbType.DateTime).Value = startDate;
                sqlCommand.Parameters.Add("@selectEndPeriod", DbType.DateTime).Value = endDate;
                // The inclusive end matches SettingLogInfoExecTrans, the caller that passes the
                // model's own dates.
                strDateTimeCond = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME <= @selectEndPeriod AND";
            }
            else
            {
                strDateTimeCond = null;
            }

            // T_LOG_INFOテーブルからSELECT文生成
            string sqlCmdString =
                "SELECT "
                + " COUNT(*) AS LOG_COUNT "
                + "FROM T_TLOG_INFO "
                + "WHERE " + strDateTimeCond + " LOG_STATUS = " + logStatus;

            sqlCommand.CommandText = sqlCmdString;

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //取得件数データ有り？ならログ件数取得
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    logCount = Convert.ToInt32(sqliteDataReader["LOG_COUNT"], null);
                }

                //最大値が設定されたログ件数以上の場合、ログ件数をにする
                if (logCount > maxLogCount)
                {
                    // The capped value becomes DataLogInfoModel.LogCount in
                    // SettingLogInfoExecTrans, and GapLogInfoExecTrans later uses it as its LIMIT.
                    logCount = maxLogCount;
                }
            }

            sqliteDataReader.Close();

            return logCount;
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     （機能説明）
        ///     本日の録画開始から取得予定件数を超過したデータを
        ///     T_TLOG_INFOデータベースから取得時間に合わせて取得し、
        ///     削除するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void DeleteLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.DeleteLogInfoExecTrans()");

            // Parameters are not cleared here. This statement binds none, and
            // DeleteSpecificLogInfoExecTrans clears its own parameters after running.
            SQLiteCommand sqlCommand = sqlDeleteLogInfo;

            // T_LOG_INFOテーブルからDELETE文生成
            StringBuilder sqlCmdString = new StringBuilder();

            //ログ状態
            sqlCmdString.Append(" DELETE ");
            sqlCmdString.Append(" FROM ");
            sqlCmdString.Append(" T_TLOG_INFO ");
            sqlCmdString.Append(" WHERE ");
            // For example, with DeleteLogCount 1000 and 1200 rows of this status, the subquery
            // keeps the 1000 latest by SEARCH_DATETIME, and the other 200 rows are deleted. Rows
            // of other statuses are never touched.
            sqlCmdString.Append(" LOG_STATUS = " + DataLogInfoModel.LogStatus);
            sqlCmdString.Append(" AND ");
            sqlCmdString.Append("LOG_SEQ NOT IN");
            sqlCmdString.Append("(");
            sqlCmdString.Append("SELECT ");
            sqlCmdString.Append(" LOG_SEQ ");
            sqlCmdString.Append(" FROM ");
            sqlCmdString.Append(" T_TLOG_INFO");
            sqlCmdString.Append(" WHERE ");
            sqlCmdString.Append(" LOG_STATUS = " + DataLogInfoModel.LogStatus);
            sqlCmdString.Append(" ORDER BY ");
            sqlCmdString.Append(" SEARCH_DATETIME DESC");
            sqlCmdString.Append(" LIMIT ");
            // A DeleteLogCount of 0 gives LIMIT 0 and an empty keep list, so every row of this
            // status is deleted. A negative value means no limit in SQLite, so every row is kept
            // and nothing is deleted.
            sqlCmdString.Append(DataLogMaxCountModel.DeleteLogCount);
            sqlCmdString.Append(")");


            sqlCommand.CommandText = sqlCmdString.ToString();

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            connection.ExecCommand(sqlCommand, 0, 1000);
        }
        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     （機能説明）
        ///     T_TLOG_INFOデータベースから取得時間に合わせて取得し、
        ///     削除するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void DeleteAllLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.DeleteAllLogInfoExecTrans()");

            // There is no WHERE clause, so every row in T_TLOG_INFO is removed, whatever its
            // status or date.
            SQLiteCommand sqlCommand = sqlDeleteLogInfo;

            // T_LOG_INFOテーブルからDELETE文生成
            StringBuilder sqlCmdString = new StringBuilder();

            //ログ状態
            sqlCmdString.Append(" DELETE ");
            sqlCmdString.Append(" FROM ");
            sqlCmdString.Append(" T_TLOG_INFO ");

            sqlCommand.CommandText = sqlCmdString.ToString();

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            connection.ExecCommand(sqlCommand, 0, 1000);
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        ///     （機能説明）
        ///     T_TLOG_INFOデータベースから指定のデータを削除します
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void DeleteSpecificLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.DeleteSpecificLogInfoExecTrans()");

            SQLiteCommand sqlCommand = sqlDeleteLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                // This clear also removes parameters left by an earlier call that failed while
                // parsing. That failure happens before the try below, so its finally block never
                // ran.
                sqlCommand.Parameters.Clear();
            }

            //LOG_SEQ羅列をパラメータに変換
            StringBuilder logSeqParams = new StringBuilder();
            if (DeleteLogSeqList != null)
            {
                int nLogSeqIndex = 0;
                // For example, "12, 15," splits into "12" and " 15". long.Parse allows surrounding
                // white space, so 12 and 15 are bound as @deleteLogSeq0 and @deleteLogSeq1.
                foreach (string logSeq in DeleteLogSeqList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // With RemoveEmptyEntries, " " still survives the split, so this check skips
                    // whitespace-only entries before parsing.
                    if (logSeq.Trim().Length == 0)
                    {
                        continue;
                    }
                    string logSeqParam = "@deleteLogSeq" + nLogSeqIndex;
                    // A non-numeric entry throws FormatException here, before the statement is
                    // built or run, so no rows are deleted.
                    sqlCommand.Parameters.Add(logSeqParam, DbType.Int64).Value = long.Parse(logSeq, null);
                    // nLogSeqIndex counts only the entries actually bound. A skipped blank entry
                    // therefore leaves no gap in the names and no stray comma.
                    if (nLogSeqIndex > 0)
                    {
                        logSeqParams.Append(", ");
                    }
                    logSeqParams.Append(logSeqParam);
                    nLogSeqIndex++;
                }
            }

            // T_LOG_INFOテーブルからDELETE文生成
            StringBuilder sqlCmdString = new StringBuilder();

            //ログ状態
            sqlCmdString.Append(" DELETE ");
            sqlCmdString.Append(" FROM ");
            sqlCmdString.Append(" T_TLOG_INFO ");
            sqlCmdString.Append(" WHERE ");
            // With no entries this becomes "LOG_SEQ IN  () ", an empty list that SQLite accepts
            // and that matches no rows.
            sqlCmdString.Append(" LOG_SEQ IN " + " (" + logSeqParams.ToString() + ") ");


            sqlCommand.CommandText = sqlCmdString.ToString();

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            try
            {
                connection.ExecCommandNoLogOutput(sqlCommand, 0, 1000);
            }
            finally
            {
                // The parameters are cleared in finally, so the per-call @deleteLogSeqN parameters
                // do not stay on the shared delete command, whether the call succeeds or fails.
                sqlCommand.Parameters.Clear();
            }
        }

        /// <summary>
        ///     ログ件数取得処理(OLD)
        ///     
        ///     （機能説明）
        ///     T_TLOG_INFOから有効なログ件数を取得します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void GetLogCount(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.GetLogCount()");

            //内部変数初期化
            RegisterLogCount = 0;

            // The status value goes into the predefined @logStatus parameter of the fixed query.
            // The outer try and the inner catch only rethrow; the inner finally closes the reader.
            try
            {
                //
                SQLiteCommand sqlCommand = sqlGetLogCount;

                //ログ状態
                sqlCommand.Parameters["@logStatus"].Value = DataLogInfoModel.LogStatus;

                //
                if (connection == null)
                {
                    // RegisterLogCount has already been reset to 0 when a null connection is
                    // rejected here.
                    throw new ArgumentNullException("connection");
                }
                //
                SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);
                
                // Read is called once, because the fixed COUNT query returns a single row. The
                // value is read from the column aliased COUNT in that SQL.
                try
                {
                    //データ有り？
                    if (sqliteDataReader.Read() == true)
                    {
                        // ログ件数取得
                        RegisterLogCount = Convert.ToInt32((sqliteDataReader)["COUNT"], null);
                    }
                }
                catch
                {
                    //FWに処理を返却
                    throw;
                }
                finally
                {
                    //
                    if (!sqliteDataReader.IsClosed)
                    {
                        //
                        sqliteDataReader.Close();
                    }
                }
            }
            catch
            {
                //FWに処理を返却
                throw;
            }
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        /// 
        ///     （機能説明）
        ///     パラメータ欄にセットされた取得した年代データを更新するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void UpdateLogInfo(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateLogInfo()");

            // The status value is bound into a parameter that must exist on sqlGetLogCount. That
            // command never has its parameters cleared, unlike the dynamic commands.
            SQLiteCommand sqlCommand = sqlUpdateLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                // Removes the @note parameter from the previous call before it is added again
                // below. Only NOTE is bound: the IDs are ints written into the text, and the
                // LOG_SEQ value selects the one row to update.
                sqlCommand.Parameters.Clear();
            }

            // T_TLOG_INFOテーブルからSELECT文生成
            string sqlCmdString =
                "UPDATE "
                + "T_TLOG_INFO "
                + " SET "
                //検索条件(イベント種別)
                + " REPORT_ID = " + Convert.ToString(DataLogInfoModel.ReportId, null)
                //検索条件(性別)
                + ",SEX_ID = " + Convert.ToString(DataLogInfoModel.SexId, null)
                //検査条件.年代
                + ",AGE_ID = " + Convert.ToString(DataLogInfoModel.AgeId, null)
                //検査条件.グループ
                + ",GROUP_ID = " + Convert.ToString(DataLogInfoModel.GroupId, null)
                //検査条件.NOTE
                + ",NOTE = @note "
                //検査条件.国
                + ",COUNTRY_ID = " + Convert.ToString(DataLogInfoModel.CountryId, null)
                //検索条件(曜日)
                + ",SEARCH_DAYOFWEEK = " + Convert.ToString(DataLogInfoModel.SearchDayOfWeek, null)
                //検索条件(結果)
                + ",RESULT_ID = " + Convert.ToString(DataLogInfoModel.ResultId, null)
                + " WHERE "
                + " LOG_SEQ = " + Convert.ToString(DataLogInfoModel.LogSeq, null);
            // A null Note is written as an empty string, not as NULL.
            sqlCommand.Parameters.Add("@note", DbType.String).Value = DataLogInfoModel.Note ?? string.Empty;

            //コマンド タイムアウト 10秒で設定する為
            sqlCommand.CommandTimeout = 10;

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;

            // Declared before the loop so that each attempt's finally block can close the reader a
            // successful attempt returns.
            SQLiteDataReader sqliteDataReader = null;

            //DB書き込みリトライ回数数分処理を行う
            for (int i = 0; i <= RETRY_COUNT; i++)
            {
                // The UPDATE runs through ExecQuery, so a reader comes back even though no rows
                // are expected. It retries busy errors up to 19 times in the same way as
                // RegisterLogInfoExecTrans.
                try
                {
                    //ApLog出力
                    APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateLogInfo() ログ書き込み実行:" + i + "回目");

                    //FWに依頼
                    sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);
                    //成功時
                    //戻るよ
                    break;
                }
                //DB書き込みでエラーが発生した場合
                catch (SQLiteException ex)
                {
                    //エラー内容がビジーエラーではなかった場合
                    if (ex.ErrorCode != 5)
                    {
                        //ApLog出力
                        APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateLogInfo() タイムアウト以外のDBエラー ex=" + ex.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                    //リトライ回数分処理を行った場合
                    else if (i == RETRY_COUNT)
                    {
                        // LogSeq is appended right after the exception message with no separator.
                        // Each later field starts with '|'.
                        StringBuilder dbWriteLogOutput = new StringBuilder();

                        //エラー内容内容設定
                        dbWriteLogOutput.Append(ex.Message);
                        //ログ序数
                        dbWriteLogOutput.Append(DataLogInfoModel.LogSeq);
                        //検索条件(イベント種別)
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.ReportId);
                        //検索条件(性別)
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.SexId);
                        //検査条件.年代
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.AgeId);
                        //検査条件.グループ
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.GroupId);
                        //検査条件.NOTE
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.Note);
                        //検査条件.国
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.CountryId);
                        //検索条件(曜日)
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.SearchDayOfWeek);
                        //検索条件(結果)
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.ResultId);
                        //
                        APLog.Print("AsDB", APLog.LogLevel.Error, "SqlLogInfo.UpdateLogInfo() ex=" + dbWriteLogOutput.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                }
                finally
                {
                    //
                    if (sqliteDataReader != null)
                    {
                        //クローズされてない？の時
                        //この条件式がないとエラー発生
                        if (!sqliteDataReader.IsClosed)
                        {
                            sqliteDataReader.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     ログ内容取得SELECT文を生成する機能です。
        /// 
        ///     （機能説明）
        ///     SelectAllからさらにSELECT文を絞るようにするSQL文を生成。
        ///     main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void SelectLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.LogInfoExecTrans()");

            // The debug text names LogInfoExecTrans, so the log line alone does not tell these two
            // methods apart.
            SQLiteCommand sqlCommand = sqlSelectLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }
            // TLOG_INFOテーブルからSELECT文生成
            string sqlCmdString =
                "SELECT "
                + " LOG_SEQ"
                + ",REP_FLG"
                + ",INC_DATETIME"
                + ",LOG_INFO"
                + ",EQUIPMENT_ID"
                + ",CAMERA_ID "
                + ",SUMMER_FLG"
                + ",TIME_ZONE"
                + ",DISP_EQUIPMENT_NAME"
                + ",DISP_CAMERA_NAME"
                + ",DISP_USER_ID"
                + ",SCREEN_ID "
                + ",SEARCH_DATETIME "
                + ",SEARCH_DAYOFWEEK "
                + ",REPORT_ID "
                + ",SEX_ID "
                + ",AGE_ID "
                + ",GROUP_ID "
                + ",NOTE "
                + ",COUNTRY_ID "
                + ",RESULT_ID "
                + " FROM T_TLOG_INFO "
                + " WHERE "
                + " LOG_STATUS = " + Convert.ToString(DataLogInfoModel.LogStatus, null)
                + " AND LOG_SEQ = " + Convert.ToString(DataLogInfoModel.LogSeq, null);

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);
            //ログメッセージをLogInfoModels[]に挿入
            _logInfoModels = new Collection<LogInfoModel>();
            // Rows are matched on both status and LOG_SEQ. A sequence stored with a different
            // status returns no rows, which leaves an empty collection.
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    LogInfoModel tempLogInfoModels = new LogInfoModel();
                    //LOG_SEQ
                    if (DBNull.Value != sqliteDataReader["LOG_SEQ"])
                    {
                        // LOG_SEQ is parsed from its string form here, so a value above
                        // Int32.MaxValue throws OverflowException.
                        tempLogInfoModels.LogSeq = int.Parse(sqliteDataReader["LOG_SEQ"].ToString(), null);
                    }
                    //REP_FLG
                    if (DBNull.Value != sqliteDataReader["REP_FLG"])
                    {
                        tempLogInfoModels.RepFlag = (bool)sqliteDataReader["REP_FLG"];
                    }
                    //INC_DATETIME
                    if (DBNull.Value != sqliteDataReader["INC_DATETIME"])
                    {
                        tempLogInfoModels.OutbreakTime = Convert.ToDateTime(sqliteDataReader["INC_DATETIME"], null);
                    }
                    //LOG_INFO
                    if (DBNull.Value != sqliteDataReader["LOG_INFO"])
                    {
                        tempLogInfoModels.LogContents = (string)sqliteDataReader["LOG_INFO"];
                    }
                    //DISP_USER_ID
                    if (DBNull.Value != sqliteDataReader["DISP_USER_ID"])
                    {
                        tempLogInfoModels.DispUserId = (string)sqliteDataReader["DISP_USER_ID"];
                    }
                    //DISP_EQUIPMENT_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_EQUIPMENT_NAME"])
                    {
                        tempLogInfoModels.DispEquipmentName = (string)sqliteDataReader["DISP_EQUIPMENT_NAME"];
                    }
                    //DISP_CAMERA_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_CAMERA_NAME"])
                    {
                        tempLogInfoModels.DispCameraName = (string)sqliteDataReader["DISP_CAMERA_NAME"];
                    }
                    //EQUIPMENT_ID
                    if (DBNull.Value != sqliteDataReader["EQUIPMENT_ID"])
                    {
                        // Unlike the Convert calls in other readers, these direct casts need a
                        // boxed Int32. A value that the provider returns as Int64 throws
                        // InvalidCastException.
                        tempLogInfoModels.EquipmentId = (int)sqliteDataReader["EQUIPMENT_ID"];
                    }
                    //CAMERA_ID
                    if (DBNull.Value != sqliteDataReader["CAMERA_ID"])
                    {
                        tempLogInfoModels.CameraId = (int)sqliteDataReader["CAMERA_ID"];
                    }
                    //SUMMER_FLG
                    if (DBNull.Value != sqliteDataReader["SUMMER_FLG"])
                    {
                        tempLogInfoModels.SummerTimesFlag = (bool)sqliteDataReader["SUMMER_FLG"];
                    }
                    //TIME_ZONE
                    if (DBNull.Value != sqliteDataReader["TIME_ZONE"])
                    {
                        tempLogInfoModels.TimeZone = (int)sqliteDataReader["TIME_ZONE"];
                    }
                    //SCREEN_ID
                    if (DBNull.Value != sqliteDataReader["SCREEN_ID"])
                    {
                        tempLogInfoModels.ScreenId = (string)sqliteDataReader["SCREEN_ID"];
                    }
                    //SEARCH_DATETIME
                    if (DBNull.Value != sqliteDataReader["SEARCH_DATETIME"])
                    {
                        tempLogInfoModels.SearchDateTime = Convert.ToDateTime(sqliteDataReader["SEARCH_DATETIME"], null);
                    }
                    //SEARCH_DAYOFWEEK
                    if (DBNull.Value != sqliteDataReader["SEARCH_DAYOFWEEK"])
                    {
                        tempLogInfoModels.SearchDayOfWeek = int.Parse(sqliteDataReader["SEARCH_DAYOFWEEK"].ToString(), null);
                    }
                    //REPORT_ID
                    if (DBNull.Value != sqliteDataReader["REPORT_ID"])
                    {
                        tempLogInfoModels.ReportId = int.Parse(sqliteDataReader["REPORT_ID"].ToString(), null);
                    }
                    //SEX_ID
                    if (DBNull.Value != sqliteDataReader["SEX_ID"])
                    {
                        tempLogInfoModels.SexId = int.Parse(sqliteDataReader["SEX_ID"].ToString(), null);
                    }
                    //AGE_ID
                    if (DBNull.Value != sqliteDataReader["AGE_ID"])
                    {
                        tempLogInfoModels.AgeId = int.Parse(sqliteDataReader["AGE_ID"].ToString(), null);
                    }
                    //GROUP_ID
                    if (DBNull.Value != sqliteDataReader["GROUP_ID"])
                    {
                        tempLogInfoModels.GroupId = int.Parse(sqliteDataReader["GROUP_ID"].ToString(), null);
                    }
                    //NOTE
                    if (DBNull.Value != sqliteDataReader["NOTE"])
                    {
                        tempLogInfoModels.Note = (string)sqliteDataReader["NOTE"];
                    }
                    //COUNTRY_ID
                    if (DBNull.Value != sqliteDataReader["COUNTRY_ID"])
                    {
                        tempLogInfoModels.CountryId = int.Parse(sqliteDataReader["COUNTRY_ID"].ToString(), null);
                    }
                    //RESULT_ID
                    if (DBNull.Value != sqliteDataReader["RESULT_ID"])
                    {
                        tempLogInfoModels.ResultId = int.Parse(sqliteDataReader["RESULT_ID"].ToString(), null);
                    }

                    // MESSAGE_ID, CATEGORY_DIV and LOG_STATUS are not selected, so those model
                    // fields keep their defaults.
                    _logInfoModels.Add(tempLogInfoModels);
                }
            }
            sqliteDataReader.Close();
        }

        /// <summary>
        ///     ログ登録INSERT文を生成する機能です。
        /// 
        ///     （機能説明）
        ///     パラメータ欄にセットされた発生年代登録のためのログ内容（発生日時、ログ状態、イベント種類、性別、
        ///     年代、グループ）を
        ///     T_TLOG_INFOデータベースに登録するSQL文を生成し、asdb.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        ///
        public void UpdateSimilarLogInfo(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateSimilarLogInfo()");

            //内部変数初期化
            string strLogContents = "--";
            string strDebugString = null;


            int nEquipmentId = 0;
            int nCameraId = 0;
            int nDispCategoryDiv = 0;

            AsDateTime AsDateTime;

            SQLiteCommand sqlCommand;

            // Both commands declare the same parameter names, so the binding code below serves
            // either one.
            if (Picout)
            {
                sqlCommand = sqlUpdateSimilarLogInfo_Camera;
            }
            else
            {
                sqlCommand = sqlUpdateSimilarLogInfo_Recorder;
            }
            //ログ内容
            if (DataLogInfoModel.LogContents.Length != 0)
            {
                // LogContents must not be null, because its Length is read. The "--" fallback
                // reaches only the error text; @log_info receives LogContents unchanged.
                strLogContents = DataLogInfoModel.LogContents;
            }

            //機器ID
            if (DataLogInfoModel.LogEquipmentSeq != 0)
            {
                nEquipmentId = DataLogInfoModel.LogEquipmentSeq;
            }
            //カメラID
            if (DataLogInfoModel.LogCameraSeq != 0)
            {
                nCameraId = DataLogInfoModel.LogCameraSeq;
            }
            //カテゴリ区分
            if (DataLogInfoModel.CategoryDiv != 0)
            {
                // These locals stay 0 for unset values, and that 0 is what gets bound. Negative
                // values pass through unchanged.
                nDispCategoryDiv = DataLogInfoModel.CategoryDiv;
            }
            //発生日時
            sqlCommand.Parameters["@recorder_inc_datetime"].Value = DataLogInfoModel.OutbreakTime;
            // The same OutbreakTime, time zone and summer flag produce both the stored
            // INC_DATETIME and the derived SEARCH_DATETIME.
            AsDateTime = new AsDateTime(DataLogInfoModel.OutbreakTime , DataLogInfoModel.TimeZone, DataLogInfoModel.SummerTimesFlag);
            // The local time is rounded down to whole seconds in the same way as in
            // RegisterLogInfoExecTrans, so both methods produce matching SEARCH_DATETIME values.
            sqlCommand.Parameters["@recorder_search_datetime"].Value = Convert.ToDateTime(AsDateTime.LocalTime.ToString("yyyy/MM/dd HH:mm:ss", null), null);
            //検索日時
            sqlCommand.Parameters["@search_datetime"].Value = DataLogInfoModel.SearchDateTime;
            //カテゴリ区分
            sqlCommand.Parameters["@category_div"].Value = nDispCategoryDiv;
            //機器ID
            sqlCommand.Parameters["@equipment_id"].Value = nEquipmentId;
            //カメラID
            sqlCommand.Parameters["@camera_id"].Value = nCameraId;
            // The time zone and summer flag are bound straight from the model, with no fallback
            // values.
            sqlCommand.Parameters["@summer_flg"].Value = DataLogInfoModel.SummerTimesFlag;
            sqlCommand.Parameters["@time_zone"].Value = DataLogInfoModel.TimeZone;
            sqlCommand.Parameters["@log_info"].Value = DataLogInfoModel.LogContents;
            // @camera_datetime is bound to SearchDateTime, the same value as @search_datetime.
            sqlCommand.Parameters["@camera_datetime"].Value = DataLogInfoModel.SearchDateTime;

            

            //
            if (connection == null)
            {
                // Every parameter has already been set on the chosen shared command when this
                // check runs.
                throw new ArgumentNullException("connection");
            }

            //DB書き込みリトライ回数数分処理を行う
            for (int i = 0; i <= RETRY_COUNT; i++)
            {
                // A successful attempt stores ExecCommand's return value and leaves the loop at
                // once. As elsewhere, a busy error is retried up to 19 times in total, and any
                // other SQLiteException is rethrown.
                try
                {
                    //ApLog出力
                    APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateSimilarLogInfo() ★ST-871対応 ログ書き込み実行:" + i + "回目");

                    //FWに依頼
                    _updateLogCount = connection.ExecCommand(sqlCommand, 0, 1000);
                    //成功時
                    //戻るよ
                    break;
                }
                //DB書き込みでエラーが発生した場合
                catch (SQLiteException ex)
                {
                    //エラー内容がビジーエラーではなかった場合
                    if (ex.ErrorCode != 5)
                    {
                        //ApLog出力
                        APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.UpdateSimilarLogInfo() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                    //リトライ回数分処理を行った場合
                    else if (i == RETRY_COUNT)
                    {
                        //
                        StringBuilder dbWriteLogOutput = new StringBuilder();

                        //エラー内容内容設定
                        dbWriteLogOutput.Append(ex.Message);
                        // strDebugString is null, so this Append adds nothing.
                        dbWriteLogOutput.Append(strDebugString);
                        // AsDateTime is appended using its own ToString.
                        dbWriteLogOutput.Append("|" + AsDateTime);
                        // strLogContents and LogContents are both logged. They differ only when
                        // LogContents is empty, in which case the first shows "--".
                        dbWriteLogOutput.Append("|" + strLogContents);
                        dbWriteLogOutput.Append("|" + nDispCategoryDiv);
                        dbWriteLogOutput.Append("|" + nEquipmentId);
                        dbWriteLogOutput.Append("|" + nCameraId);
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.SummerTimesFlag);
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.TimeZone);
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.LogContents);
                        dbWriteLogOutput.Append("|" + DataLogInfoModel.SearchDateTime);

                        //ApLog出力
                        APLog.Print("AsDB", APLog.LogLevel.Error, "SqlLogInfo.UpdateSimilarLogInfo() ex=" + dbWriteLogOutput.ToString());

                        //ハンドルされていない例外が発生しました。時処理に渡す
                        throw;
                    }
                }
            }
        }


        /// <summary>
        ///アラーム報告データ検索検索
        /// 
        ///     （機能説明）
        ///     パラメータ欄にセットされた取得のためのログ条件（ログ状態、取得件数）を
        ///     指定して、T_TLOG_INFOデータベースからログ内容を取得するSQL文を生成し、main.dbデータベースに発行します。
        /// 
        /// <returns> なし </returns>
        /// <param name="connection"> コネクションインスタンス </param>
        /// <param name="LogCount"> 取得件数 </param>
        public void AlarmReportLogInfoExecTrans(SQLiteDBConnection connection)
        {
            //ApLog出力
            APLog.Print("AsDB", APLog.LogLevel.Debug000, "SqlLogInfo.AlarmReportLogInfoExecTrans()");

            SQLiteCommand sqlCommand = sqlSelectLogInfo;

            //パラメータクリア
            if (sqlCommand.Parameters.Count > 0)
            {
                sqlCommand.Parameters.Clear();
            }
            //『対象』
            string sqlTargetCondition = null;
            // CondTargets must not be null, because Count is read. The same holds for
            // CondAlarmTypes below.
            if (DataLogInfoModel.CondTargets.Count > 0)
            {
                foreach (int condTarget in DataLogInfoModel.CondTargets)
                {
                    if (string.IsNullOrEmpty(sqlTargetCondition))
                    {
                        // An empty CondTargets adds no camera condition. For example, targets 4
                        // and 7 give "CAMERA_ID IN (4,7) AND".
                        sqlTargetCondition = "CAMERA_ID IN (" + condTarget.ToString((IFormatProvider)null);
                    }
                    else
                    {
                        sqlTargetCondition = sqlTargetCondition + "," + condTarget.ToString((IFormatProvider)null);
                    }
                }

                sqlTargetCondition += ") AND";
            }

            //検索期間
            string strPreriodCondition;
            // Uses the same no-period sentinel as the other selects, with an inclusive end as in
            // SettingLogInfoExecTrans.
            if (DataLogInfoModel.StartDate != Convert.ToDateTime("9999/12/31 23:59:59"))
            {
                sqlCommand.Parameters.Add("@selectStartPeliod", DbType.DateTime).Value = DataLogInfoModel.StartDate;
                sqlCommand.Parameters.Add("@selectEndPeriod", DbType.DateTime).Value = DataLogInfoModel.EndDate;
                // The fragment starts with a space, so the words stay separate when it follows the
                // camera fragment's trailing AND.
                strPreriodCondition = " SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME <= @selectEndPeriod AND";
            }
            else
            {
                strPreriodCondition = null;
            }
            //アラーム種別
            string sqlAlarmTypeCondition = null;
            // An empty CondAlarmTypes adds no LOG_INFO condition.
            if (DataLogInfoModel.CondAlarmTypes.Count > 0)
            {
                int nAlarmTypeIndex = 0;
                foreach (string condAlarmType in DataLogInfoModel.CondAlarmTypes)
                {
                    string alarmTypeParam = "@condAlarmType" + nAlarmTypeIndex;
                    // For example, types "A" and "B" give " (LOG_INFO LIKE @condAlarmType0 OR
                    // LOG_INFO LIKE @condAlarmType1) AND" with the values "%A%" and "%B%". Any %
                    // or _ inside a type also acts as a LIKE wildcard.
                    sqlCommand.Parameters.Add(alarmTypeParam, DbType.String).Value = "%" + condAlarmType + "%";
                    if (string.IsNullOrEmpty(sqlAlarmTypeCondition))
                    {
                        // The OR alternatives are grouped in parentheses, so they bind together
                        // before the AND with the other conditions. Each text is bound with % on
                        // both sides for a substring match.
                        sqlAlarmTypeCondition = " (LOG_INFO LIKE " + alarmTypeParam;
                    }
                    else
                    {
                        sqlAlarmTypeCondition = sqlAlarmTypeCondition + " OR LOG_INFO LIKE " + alarmTypeParam;
                    }
                    nAlarmTypeIndex++;
                }

                sqlAlarmTypeCondition += ") AND";
            }

            // T_LOG_INFOテーブルからSELECT文生成
            string sqlCmdString =
                "SELECT "
                + " LOG_SEQ"
                + ",REP_FLG"
                + ",INC_DATETIME"
                + ",LOG_INFO"
                + ",EQUIPMENT_ID"
                + ",CAMERA_ID "
                + ",SUMMER_FLG"
                + ",TIME_ZONE"
                + ",DISP_EQUIPMENT_NAME"
                + ",DISP_CAMERA_NAME"
                + ",DISP_USER_ID"
                + ",SCREEN_ID "
                + ",SEARCH_DATETIME "
                + ",SEARCH_DAYOFWEEK "
                + ",REPORT_ID "
                + ",SEX_ID "
                + ",AGE_ID "
                + ",GROUP_ID "
                + ",NOTE "
                + ",COUNTRY_ID "
                + ",RESULT_ID "
                + " FROM T_TLOG_INFO "
                + " WHERE "
                + sqlTargetCondition
                + strPreriodCondition
                + sqlAlarmTypeCondition
                + " LOG_STATUS = " + (int)EventLogStatus.Occurrence
                + " ORDER BY "
                + " SEARCH_DATETIME DESC"
                + ",LOG_SEQ DESC";

            //
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            //
            sqlCommand.CommandText = sqlCmdString;
            //
            SQLiteDataReader sqliteDataReader = connection.ExecQuery(sqlCommand, 0, 1000);

            //ログメッセージをLogInfoModels[]に挿入
            _logInfoModels = new Collection<LogInfoModel>();
            // The status is fixed to Occurrence, and the query has no LIMIT, so every matching
            // occurrence row in the period is loaded.
            if (sqliteDataReader.HasRows)
            {
                while (sqliteDataReader.Read())
                {
                    LogInfoModel tempLogInfoModels = new LogInfoModel();
                    //LOG_SEQ
                    if (DBNull.Value != sqliteDataReader["LOG_SEQ"])
                    {
                        tempLogInfoModels.LogSeq = Convert.ToInt32(sqliteDataReader["LOG_SEQ"], null);
                    }
                    //REP_FLG
                    if (DBNull.Value != sqliteDataReader["REP_FLG"])
                    {
                        tempLogInfoModels.RepFlag = (bool)sqliteDataReader["REP_FLG"];
                    }
                    //INC_DATETIME
                    if (DBNull.Value != sqliteDataReader["INC_DATETIME"])
                    {
                        tempLogInfoModels.OutbreakTime = Convert.ToDateTime(sqliteDataReader["INC_DATETIME"], null);
                    }
                    //LOG_INFO
                    if (DBNull.Value != sqliteDataReader["LOG_INFO"])
                    {
                        tempLogInfoModels.LogContents = (string)sqliteDataReader["LOG_INFO"];
                    }
                    //DISP_USER_ID
                    if (DBNull.Value != sqliteDataReader["DISP_USER_ID"])
                    {
                        tempLogInfoModels.DispUserId = (string)sqliteDataReader["DISP_USER_ID"];
                    }
                    //DISP_EQUIPMENT_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_EQUIPMENT_NAME"])
                    {
                        tempLogInfoModels.DispEquipmentName = (string)sqliteDataReader["DISP_EQUIPMENT_NAME"];
                    }
                    //DISP_CAMERA_NAME
                    if (DBNull.Value != sqliteDataReader["DISP_CAMERA_NAME"])
                    {
                        tempLogInfoModels.DispCameraName = (string)sqliteDataReader["DISP_CAMERA_NAME"];
                    }
                    //EQUIPMENT_ID
                    if (DBNull.Value != sqliteDataReader["EQUIPMENT_ID"])
                    {
                        // These ID columns use direct int casts, as in SelectLogInfoExecTrans, so
                        // the provider must return a boxed Int32 for them.
                        tempLogInfoModels.EquipmentId = (int)sqliteDataReader["EQUIPMENT_ID"];
                    }
                    //CAMERA_ID
                    if (DBNull.Value != sqliteDataReader["CAMERA_ID"])
                    {
                        tempLogInfoModels.CameraId = (int)sqliteDataReader["CAMERA_ID"];
                    }
                    //SUMMER_FLG
                    if (DBNull.Value != sqliteDataReader["SUMMER_FLG"])
                    {
                        tempLogInfoModels.SummerTimesFlag = (bool)sqliteDataReader["SUMMER_FLG"];
                    }
                    //TIME_ZONE
                    if (DBNull.Value != sqliteDataReader["TIME_ZONE"])
                    {
                        tempLogInfoModels.TimeZone = (int)sqliteDataReader["TIME_ZONE"];
                    }
                    //SCREEN_ID
                    if (DBNull.Value != sqliteDataReader["SCREEN_ID"])
                    {
                        tempLogInfoModels.ScreenId = (string)sqliteDataReader["SCREEN_ID"];
                    }
                    //SEARCH_DATETIME
                    if (DBNull.Value != sqliteDataReader["SEARCH_DATETIME"])
                    {
                        tempLogInfoModels.SearchDateTime = Convert.ToDateTime(sqliteDataReader["SEARCH_DATETIME"], null);
                    }
                    //SEARCH_DAYOFWEEK
                    if (DBNull.Value != sqliteDataReader["SEARCH_DAYOFWEEK"])
                    {
                        tempLogInfoModels.SearchDayOfWeek = int.Parse(sqliteDataReader["SEARCH_DAYOFWEEK"].ToString(), null);
                    }
                    //REPORT_ID
                    if (DBNull.Value != sqliteDataReader["REPORT_ID"])
                    {
                        tempLogInfoModels.ReportId = int.Parse(sqliteDataReader["REPORT_ID"].ToString(), null);
                    }
                    //SEX_ID
                    if (DBNull.Value != sqliteDataReader["SEX_ID"])
                    {
                        tempLogInfoModels.SexId = int.Parse(sqliteDataReader["SEX_ID"].ToString(), null);
                    }
                    //AGE_ID
                    if (DBNull.Value != sqliteDataReader["AGE_ID"])
                    {
                        tempLogInfoModels.AgeId = int.Parse(sqliteDataReader["AGE_ID"].ToString(), null);
                    }
                    //GROUP_ID
                    if (DBNull.Value != sqliteDataReader["GROUP_ID"])
                    {
                        tempLogInfoModels.GroupId = int.Parse(sqliteDataReader["GROUP_ID"].ToString(), null);
                    }
                    //NOTE
                    if (DBNull.Value != sqliteDataReader["NOTE"])
                    {
                        tempLogInfoModels.Note = (string)sqliteDataReader["NOTE"];
                    }
                    //COUNTRY_ID
                    if (DBNull.Value != sqliteDataReader["COUNTRY_ID"])
                    {
                        tempLogInfoModels.CountryId = int.Parse(sqliteDataReader["COUNTRY_ID"].ToString(), null);
                    }
                    //RESULT_ID
                    if (DBNull.Value != sqliteDataReader["RESULT_ID"])
                    {
                        tempLogInfoModels.ResultId = int.Parse(sqliteDataReader["RESULT_ID"].ToString(), null);
                    }

                    _logInfoModels.Add(tempLogInfoModels);
                }
            }
            sqliteDataReader.Close();
        }

        /// <summary>
        ///     コンポーネント初期化処理です。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlLogInfo));
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetLogCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlSelectLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlSelectLogCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetSettingLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetSettingLogCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlAddLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection2 = new System.Data.SQLite.SQLiteConnection();
            this.sqlUpdateLogInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateSimilarLogInfo_Recorder = new System.Data.SQLite.SQLiteCommand();
            this.sqlAddLogInfo_CameraDateTime = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateSimilarLogInfo_Camera = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = @"Data Source=(local)\ASM200;Initial Catalog=ASDB";
            // 
            // sqlGetLogCount
            // 
            this.sqlGetLogCount.CommandText = @"SELECT          COUNT(LOG_SEQ) AS COUNT
FROM            T_TLOG_INFO
WHERE           (LOG_STATUS = @logStatus)";
            this.sqlGetLogCount.Connection = this.sqlConnection1;
            this.sqlGetLogCount.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@logStatus", System.Data.DbType.Byte, 1, "LOG_STATUS")});
            // 
            // sqlDeleteLogInfo
            // 
            this.sqlDeleteLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlInsertLogInfo
            // 
            this.sqlInsertLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlSelectLogInfo
            // 
            this.sqlSelectLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlSelectLogCount
            // 
            this.sqlSelectLogCount.Connection = this.sqlConnection1;
            // 
            // sqlGetSettingLogInfo
            // 
            this.sqlGetSettingLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetSettingLogCount
            // 
            this.sqlGetSettingLogCount.Connection = this.sqlConnection1;
            // 
            // sqlAddLogInfo
            // 
            this.sqlAddLogInfo.CommandText = resources.GetString("sqlAddLogInfo.CommandText");
            this.sqlAddLogInfo.Connection = this.sqlConnection2;
            this.sqlAddLogInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@logOutbreakTime", System.Data.DbType.DateTime, 8, "INC_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@logStatus", System.Data.DbType.Byte, 1, "LOG_STATUS"),
            new System.Data.SQLite.SQLiteParameter("@logContents", System.Data.DbType.String, 200, "LOG_INFO"),
            new System.Data.SQLite.SQLiteParameter("@logEquipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@logCameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@logEquipmentName", System.Data.DbType.String, 60, "DISP_EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@logCameraName", System.Data.DbType.String, 60, "DISP_CAMERA_NAME"),
            new System.Data.SQLite.SQLiteParameter("@logUserId", System.Data.DbType.String, 128, "DISP_USER_ID"),
            new System.Data.SQLite.SQLiteParameter("@logSummerFlag", System.Data.DbType.Boolean, 1, "SUMMER_FLG"),
            new System.Data.SQLite.SQLiteParameter("@logTimeZone", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@logSerchDatetime", System.Data.DbType.DateTime, 8, "SEARCH_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@logScreenId", System.Data.DbType.String, 50, "SCREEN_ID"),
            new System.Data.SQLite.SQLiteParameter("@logDayOfWeek", System.Data.DbType.Byte, 1, "SEARCH_DAYOFWEEK"),
            new System.Data.SQLite.SQLiteParameter("@logReportId", System.Data.DbType.Int32, 4, "REPORT_ID"),
            new System.Data.SQLite.SQLiteParameter("@logSexId", System.Data.DbType.Byte, 1, "SEX_ID"),
            new System.Data.SQLite.SQLiteParameter("@logAgeId", System.Data.DbType.Byte, 1, "AGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@logGroupId", System.Data.DbType.Byte, 1, "GROUP_ID"),
            new System.Data.SQLite.SQLiteParameter("@logNote", System.Data.DbType.String, 256, "NOTE"),
            new System.Data.SQLite.SQLiteParameter("@logCountryId", System.Data.DbType.Byte, 1, "COUNTRY_ID"),
            new System.Data.SQLite.SQLiteParameter("@messageId", System.Data.DbType.Byte, 1, "MESSAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@categoryDiv", System.Data.DbType.Int16, 2, "CATEGORY_DIV"),
            new System.Data.SQLite.SQLiteParameter("@repFlg", System.Data.DbType.Boolean, 1, "REP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@logResultId", System.Data.DbType.Byte, 1, "RESULT_ID")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = @"Data Source=(local)\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlUpdateLogInfo
            // 
            this.sqlUpdateLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlUpdateSimilarLogInfo_Recorder
            // 
            this.sqlUpdateSimilarLogInfo_Recorder.CommandText = resources.GetString("sqlUpdateSimilarLogInfo_Recorder.CommandText");
            this.sqlUpdateSimilarLogInfo_Recorder.CommandTimeout = 10;
            this.sqlUpdateSimilarLogInfo_Recorder.Connection = this.sqlConnection1;
            this.sqlUpdateSimilarLogInfo_Recorder.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@recorder_inc_datetime", System.Data.DbType.DateTime, 8, "INC_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@recorder_search_datetime", System.Data.DbType.DateTime, 8, "SEARCH_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@category_div", System.Data.DbType.Int16, 2, "CATEGORY_DIV"),
            new System.Data.SQLite.SQLiteParameter("@summer_flg", System.Data.DbType.Boolean, 1, "SUMMER_FLG"),
            new System.Data.SQLite.SQLiteParameter("@time_zone", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@equipment_id", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@camera_id", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@search_datetime", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SEARCH_DATETIME", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@log_info", System.Data.DbType.String, 200, "LOG_INFO"),
            new System.Data.SQLite.SQLiteParameter("@camera_datetime", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_DATETIME", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlAddLogInfo_CameraDateTime
            // 
            this.sqlAddLogInfo_CameraDateTime.CommandText = resources.GetString("sqlAddLogInfo_CameraDateTime.CommandText");
            this.sqlAddLogInfo_CameraDateTime.Connection = this.sqlConnection2;
            this.sqlAddLogInfo_CameraDateTime.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@logOutbreakTime", System.Data.DbType.DateTime, 8, "INC_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@logStatus", System.Data.DbType.Byte, 1, "LOG_STATUS"),
            new System.Data.SQLite.SQLiteParameter("@logContents", System.Data.DbType.String, 200, "LOG_INFO"),
            new System.Data.SQLite.SQLiteParameter("@logEquipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@logCameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@logEquipmentName", System.Data.DbType.String, 60, "DISP_EQUIPMENT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@logCameraName", System.Data.DbType.String, 60, "DISP_CAMERA_NAME"),
            new System.Data.SQLite.SQLiteParameter("@logUserId", System.Data.DbType.String, 128, "DISP_USER_ID"),
            new System.Data.SQLite.SQLiteParameter("@logSummerFlag", System.Data.DbType.Boolean, 1, "SUMMER_FLG"),
            new System.Data.SQLite.SQLiteParameter("@logTimeZone", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@logSerchDatetime", System.Data.DbType.DateTime, 8, "SEARCH_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@logScreenId", System.Data.DbType.String, 50, "SCREEN_ID"),
            new System.Data.SQLite.SQLiteParameter("@logDayOfWeek", System.Data.DbType.Byte, 1, "SEARCH_DAYOFWEEK"),
            new System.Data.SQLite.SQLiteParameter("@logReportId", System.Data.DbType.Int32, 4, "REPORT_ID"),
            new System.Data.SQLite.SQLiteParameter("@logSexId", System.Data.DbType.Byte, 1, "SEX_ID"),
            new System.Data.SQLite.SQLiteParameter("@logAgeId", System.Data.DbType.Byte, 1, "AGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@logGroupId", System.Data.DbType.Byte, 1, "GROUP_ID"),
            new System.Data.SQLite.SQLiteParameter("@logNote", System.Data.DbType.String, 256, "NOTE"),
            new System.Data.SQLite.SQLiteParameter("@logCountryId", System.Data.DbType.Byte, 1, "COUNTRY_ID"),
            new System.Data.SQLite.SQLiteParameter("@messageId", System.Data.DbType.Byte, 1, "MESSAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@categoryDiv", System.Data.DbType.Int16, 2, "CATEGORY_DIV"),
            new System.Data.SQLite.SQLiteParameter("@repFlg", System.Data.DbType.Boolean, 1, "REP_FLG"),
            new System.Data.SQLite.SQLiteParameter("@cameraDatetime", System.Data.DbType.DateTime, 8, "CAMERA_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@logResultId", System.Data.DbType.Byte, 1, "RESULT_ID")});
            // 
            // sqlUpdateSimilarLogInfo_Camera
            // 
            this.sqlUpdateSimilarLogInfo_Camera.CommandText = resources.GetString("sqlUpdateSimilarLogInfo_Camera.CommandText");
            this.sqlUpdateSimilarLogInfo_Camera.CommandTimeout = 10;
            this.sqlUpdateSimilarLogInfo_Camera.Connection = this.sqlConnection1;
            this.sqlUpdateSimilarLogInfo_Camera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@recorder_inc_datetime", System.Data.DbType.DateTime, 8, "INC_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@recorder_search_datetime", System.Data.DbType.DateTime, 8, "SEARCH_DATETIME"),
            new System.Data.SQLite.SQLiteParameter("@category_div", System.Data.DbType.Int16, 2, "CATEGORY_DIV"),
            new System.Data.SQLite.SQLiteParameter("@summer_flg", System.Data.DbType.Boolean, 1, "SUMMER_FLG"),
            new System.Data.SQLite.SQLiteParameter("@time_zone", System.Data.DbType.Int32, 4, "TIME_ZONE"),
            new System.Data.SQLite.SQLiteParameter("@equipment_id", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@camera_id", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@search_datetime", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SEARCH_DATETIME", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@log_info", System.Data.DbType.String, 200, "LOG_INFO"),
            new System.Data.SQLite.SQLiteParameter("@camera_datetime", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_DATETIME", System.Data.DataRowVersion.Original, null)});
        }
    }
}
