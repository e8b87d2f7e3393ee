/*
 * Reads and writes sequence settings in a SQLite database. A sequence header lives in
 * T_MSEQUENCE_GRP, its ordered steps in T_MSEQUENCE_GRP_INFO, and each step points at a camera
 * group in T_MCAMERA_GRP. Public methods take an SQLiteDBConnection and share state through the
 * model, collection and count fields. Callers fill SequenceSettingModels or
 * CollectionSequenceSettingModels before adding, updating, deleting, name-checking or confirming,
 * then read results back from the collection and count properties. Deletion first resets
 * references in T_MUSER and T_MSYSTEM_SETTING to 0, and the confirm methods count those references
 * beforehand.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// シーケンス設定テーブルの操作を行うロジック層クラス
    /// </summary>
    public class SqlSequenceSetting : Component
    {
        /// <summary>
        /// The current sequence. Add, update and the name check read it as input, and
        /// SetMaxSequenceSeq writes the new key into it. MakeSequenceList also overwrites it, so
        /// after a list load it holds the last sequence read.
        /// </summary>
        private SequenceSettingModel _sequenceSettingModel;
        /// <summary>
        /// Scratch field that GetSequenceInfo replaces on every call, so it only ever holds the
        /// most recently built step.
        /// </summary>
        private SequenceSettingInfoModel _sequenceSettingInfoModel;
        /// <summary>
        /// Replaced once per row by GroupListExecTrans, so after a load it refers to the last group
        /// in the list.
        /// </summary>
        private GroupSettingModel _groupSettingModel;

        /// <summary>
        /// Filled by SequenceListExecTrans. InSqlString reads it to build the key list for the
        /// delete and confirm methods.
        /// </summary>
        private Collection<SequenceSettingModel> _colSequenceSettingModel;
        /// <summary>
        /// Holds the steps of the sequence MakeSequenceList is currently building. It is handed to
        /// that model and then replaced when the sequence key changes.
        /// </summary>
        private Collection<SequenceSettingInfoModel> _colSequenceSettingInfoModel;
        /// <summary>
        /// Result of GroupListExecTrans, rebuilt from scratch on each call.
        /// </summary>
        private Collection<GroupSettingModel> _colGroupSettingModel;

        /// <summary>
        /// Set by RepetitionSequenceNameCheckExecTrans to the number of other sequences with the
        /// same name.
        /// </summary>
        private int _repetitionCount;

        /// <summary>
        /// Written by the three private confirm queries. ConfirmSequenceDataExecTrans reads it as a
        /// gate, so its value carries over between confirm calls until the caller resets it.
        /// </summary>
        private int _confirmSequenceCount;

        /// <summary>
        /// Filter for GroupListExecTrans: only camera groups with exactly this SCREEN_COUNT are
        /// listed. It is concatenated into the SQL as a number.
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// Only used as the Connection of confirmSequenceSelectSql. That command is still executed
        /// by passing it to the SQLiteDBConnection argument.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        /// <summary>
        /// Prepared once in InitializeComponent and reused by ConfirmSequenceInfo, which overwrites
        /// its single parameter on every call.
        /// </summary>
        private SQLiteCommand confirmSequenceSelectSql;

        #region <<プロパティ>>
        /// <summary>
        /// モデルプロパティ　
        /// シーケンス設定のモデル
        /// </summary>
        public SequenceSettingModel SequenceSettingModels
        {
            // Creates the model on first read, so a caller can set fields on it without assigning
            // a model first.
            get
            {
                if (null == _sequenceSettingModel)
                {
                    _sequenceSettingModel = new SequenceSettingModel();
                }
                return _sequenceSettingModel;
            }
            set { _sequenceSettingModel = value; }
        }

        /// <summary>
        /// モデルプロパティ
        /// グループ設定のモデル
        /// </summary>
        public GroupSettingModel GroupSettingModels
        {
            // Same lazy creation as SequenceSettingModels. After GroupListExecTrans has run, it
            // returns the last group read instead.
            get
            {
                if (null == _groupSettingModel)
                {
                    _groupSettingModel = new GroupSettingModel();
                }
                return _groupSettingModel;
            }
            set { _groupSettingModel = value; }
        }

        /// <summary>
        /// コレクションプロパティ
        /// シーケンス設定モデル
        /// </summary>
        public Collection<SequenceSettingModel> CollectionSequenceSettingModels
        {
            // Unlike the model properties, it has no lazy creation. It stays null until
            // SequenceListExecTrans runs or a caller assigns it, and the delete and confirm
            // methods need it to be non-null and non-empty.
            get { return _colSequenceSettingModel; }
            set { _colSequenceSettingModel = value; }
        }

        /// <summary>
        /// コレクションプロパティ
        /// グループ設定モデル
        /// </summary>
        public Collection<GroupSettingModel> CollectionGroupSettingModels
        {
            // Null until GroupListExecTrans has run or a caller assigns a collection.
            get { return _colGroupSettingModel; }
            set { _colGroupSettingModel = value; }
        }

        /// <summary>
        /// シーケンス名重複数プロパティ
        /// シーケンス名重複数
        /// </summary>
        public int RepetitionCount
        {
            // Keeps its previous value if the check query returns no row.
            get { return _repetitionCount; }
            set { _repetitionCount = value; }
        }

        /// <summary>
        /// シーケンスが使用されているユーザー数プロパティ
        /// シーケンスが使用されているユーザー数
        /// </summary>
        public int ConfirmSequenceCount
        {
            // Zero means the last confirm query found no reference to the sequences in the
            // collection.
            get { return _confirmSequenceCount; }
            set { _confirmSequenceCount = value; }
        }

        /// <summary>
        /// カメラ画面分割数プロパティ
        /// カメラ画面分割数
        /// </summary>
        public int ScreenCount
        {
            // Must be set before GroupListExecTrans, since that query filters on it.
            get { return _screenCount; }
            set { _screenCount = value; }
        }

        #endregion << プロパティ >>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlSequenceSetting()
        {
            // Builds the prepared ConfirmSequenceInfo command, so that method works on any
            // instance.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public SqlSequenceSetting(IContainer container)
        {
            // Rejected before registration, so a null container leaves nothing half-initialised.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Adding the component to the container lets the container dispose it along with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// シーケンス一覧リストを取得して、モデルを生成する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        public void SequenceListExecTrans(SQLiteDBConnection connection)
        {
            // The ORDER BY below and the LEFT OUTER JOINs together keep a sequence with no steps
            // in the result: it appears as one row whose GROUP_SEQ is NULL.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.SequenceListExecTrans()");

            // The ORDER BY yields sequences by name and the steps of each sequence by INS_COUNT,
            // which MakeSequenceList depends on to group them.
            string sqlStr = "SELECT  " +
                                 "m.SEQUENCE_SEQ," +
                                 "m.SEQUENCE_NAME," +
                                 "i.GROUP_SEQ," +
                                 "i.INS_COUNT," +
                                 "c.GROUP_NAME," +
                                 "c.SCREEN_COUNT " +
                               "FROM " +
                                 "T_MSEQUENCE_GRP m " +
                                    "LEFT OUTER JOIN " +
                                 "T_MSEQUENCE_GRP_INFO i " +
                                    "ON " +
                                 "m.SEQUENCE_SEQ = i.SEQUENCE_SEQ " +
                                    "LEFT OUTER JOIN " +
                                 "T_MCAMERA_GRP c " +
                                    "ON " +
                                 "i.GROUP_SEQ = c.GROUP_SEQ " +
                               " ORDER BY " +
                                 "SEQUENCE_NAME,i.INS_COUNT";
            // Checked only after the SQL text is built, but before any database call.
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }

            // Created without a connection of its own and handed to the wrapper's ExecQuery.
            SQLiteCommand runcmd = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(runcmd, 0, 1000))
            {
                // Reset before the HasRows check, so a table with no sequences yields an empty
                // collection rather than the previous result.
                _colSequenceSettingModel = new Collection<SequenceSettingModel>();

                // Required because MakeSequenceList always appends a model after its loop. Without
                // rows it would append whatever _sequenceSettingModel held before, or fail on
                // null.
                if (reader.HasRows)
                {
                    MakeSequenceList(reader);
                }
            }
        }

        /// <summary>
        /// シーケンスデータを追加する
        /// </summary>
        /// <param name="connection"></param>
        public void AddSequenceDataExecTrans(SQLiteDBConnection connection)
        {
            // Order matters here. The header insert creates the SEQUENCE_SEQ, SetMaxSequenceSeq
            // copies the largest key into the model, and AddSequenceGroupInfo writes the steps
            // under that key. Run the info insert first and the steps would go under the model's
            // old SequenceSeq.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.AddSequenceDataExecTrans()");
            // A step count equal to the configured MaxSequenceStep is allowed. For example, with a
            // limit of 10, ten steps pass and eleven throw before anything is written.
            // ColSequenceSetting must be non-null, and the model is read from the field, not the
            // lazy property.
            if (_sequenceSettingModel.ColSequenceSetting.Count > ConstantManager.Instance.GetAsInt("MaxSequenceStep"))
            {
                throw new ArgumentException("SequenceStep Over");
            }

            // シーケンスグループを追加する
            AddSequenceGroup(connection);
            // シーケンスグループの最大を取得
            SetMaxSequenceSeq(connection);
            // シーケンスグループ情報を追加する
            AddSequenceGroupInfo(connection);

        }

        /// <summary>
        /// シーケンスデータを更新する
        /// </summary>
        /// <param name="connection"></param>
        public void UpdateSequenceDataExecTrans(SQLiteDBConnection connection)
        {
            // The existing step rows are removed and the current list is reinserted, so dropped or
            // reordered steps are replaced wholesale. The model's SequenceSeq must already be the
            // stored key, since nothing here looks it up.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.UpdateSequenceDataExecTrans()");
            // Same limit as AddSequenceDataExecTrans, checked before the delete, so an oversized
            // list leaves the stored steps untouched.
            if (_sequenceSettingModel.ColSequenceSetting.Count > ConstantManager.Instance.GetAsInt("MaxSequenceStep"))
            {
                throw new ArgumentException("SequenceStep Over");
            }

            // シーケンスグループ情報を削除する
            DeleteSequenceGroupInfo(connection);

            // シーケンスグループを更新する
            UpdateSequenceGroup(connection);

            // シーケンスグループ情報を追加する
            AddSequenceGroupInfo(connection);
        }

        /// <summary>
        /// シーケンスデータを削除する
        /// </summary>
        /// <param name="connection"></param>
        public void DeleteSequenceDataExecTrans(SQLiteDBConnection connection)
        {
            // Every model in CollectionSequenceSettingModels is deleted. The references in T_MUSER
            // and T_MSYSTEM_SETTING are set to 0 first, so no user or system-setting row is left
            // pointing at a removed key.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.DeleteSequenceDataExecTrans()");
            // 削除シーケンスシーケンスを取得する
            string deleteSequenceSeq = InSqlString();

            //削除シーケンスシーケンスから、ログインユーザー情報のシーケンスをリセットする
            UpdateUserSequenceSeq(deleteSequenceSeq, connection);
            //削除シーケンスシーケンスから、システム環境設定テーブルのシーケンスをリセットする
            UpdateSystemSettingSequenceSeq(deleteSequenceSeq, connection);

            //シーケンスグループを（SEQUENCE_SEQ）で削除する（シーケンスグループ情報も削除）処理の実行
            string sqlStr = String.Format("DELETE FROM T_MSEQUENCE_GRP WHERE SEQUENCE_SEQ IN ({0})", deleteSequenceSeq);

            // Reached only with a non-null connection, because the two reset helpers above already
            // throw on null.
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand DeleteSql = new SQLiteCommand(sqlStr);
            // One statement removes all listed sequences. For keys 3 and 7, the text becomes "...
            // WHERE SEQUENCE_SEQ IN (3,7)".
            connection.ExecCommand(DeleteSql, 0, 1000);
        }

        /// <summary>
        /// ログイン中のユーザーで使用されているシーケンスデータなのかを確認する
        /// </summary>
        /// <param name="connection"></param>
        public void ConfirmSequenceDataExecTrans(SQLiteDBConnection connection)
        {
            // Builds the key list before the gate, so an empty or null collection throws even when
            // the query is skipped.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSequenceDataExecTrans()");

            //　定義プロパティにシーケンスシーケンスを定義しているモデルコレクションのリストから削除用のシーケンスシーケンスを取得
            string deleteSequenceSeq = InSqlString();

            // Only runs the user check when no earlier confirm call left a nonzero count. For
            // example, if the system-setting check found 2 rows, this call keeps 2 and skips
            // T_MUSER.
            if(ConfirmSequenceCount == 0)
            {
                //ユーザー情報にログイン中かどうか、ログイン中で削除するシーケンスが指定されているかの確認
                ConfirmUserSequenceData(deleteSequenceSeq, connection);
            }
        }


        /// <summary>
        /// Counts T_MSYSTEM_SETTING rows whose START_SEQUENCE_SEQ column holds any key in the
        /// collection and overwrites ConfirmSequenceCount, whatever its previous value.
        /// </summary>
        public void ConfirmSequenceASE201DataExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSequenceASE201DataExecTrans()");

            //　定義プロパティにシーケンスシーケンスを定義しているモデルコレクションのリストから削除用のシーケンスシーケンスを取得
            string deleteSequenceSeq = InSqlString();

            ConfirmSystemSettingSequenceData(deleteSequenceSeq, connection);
        }


        /// <summary>
        /// Counts T_MSYSTEM_SETTING rows where any of START_SEQUENCE_SEQ1 to START_SEQUENCE_SEQ3
        /// holds a key in the collection. It overwrites ConfirmSequenceCount unconditionally.
        /// </summary>
        public void ConfirmSequenceASE202DataExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSequenceASE202DataExecTrans()");

            //　定義プロパティにシーケンスシーケンスを定義しているモデルコレクションのリストから削除用のシーケンスシーケンスを取得
            string deleteSequenceSeq = InSqlString();

            ConfirmSystemSettingASE202SequenceData(deleteSequenceSeq, connection);
        }

        /// <summary>
        /// グループ一覧リストを取得して、モデルを生成する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        public void GroupListExecTrans(SQLiteDBConnection connection)
        {
            // Lists the camera groups whose SCREEN_COUNT equals ScreenCount, sorted by GROUP_NAME,
            // into CollectionGroupSettingModels.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.GroupListExecTrans()");

            //Step1:(2010/07/19) 画面モード切替対応
            // 表示切替対象の画面分割数からシーケンスグループを選択するように検索SQLを変更
            string sqlStr = "SELECT GROUP_SEQ,GROUP_NAME,SCREEN_COUNT FROM T_MCAMERA_GRP WHERE SCREEN_COUNT = " + _screenCount + " ORDER BY GROUP_NAME";
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                // Rebuilt on every call, so no group from an earlier screen count survives.
                _colGroupSettingModel = new Collection<GroupSettingModel>();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A fresh model per row, so each list entry is a distinct object even
                        // though they all pass through the same field.
                        _groupSettingModel = new GroupSettingModel();
                        // Convert.ToInt32 accepts whichever integer type the reader returns for
                        // the column.
                        _groupSettingModel.CameraGroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                        _groupSettingModel.GroupName = (string)reader["GROUP_NAME"];
                        _groupSettingModel.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);
                        _colGroupSettingModel.Add(_groupSettingModel);
                    }
                }
            }
        }

        /// <summary>
        /// 指定されたシーケンス名がすでに存在しているかを確認する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        public void RepetitionSequenceNameCheckExecTrans(SQLiteDBConnection connection)
        {
            // Counts rows with the same name but a different SEQUENCE_SEQ, so a sequence being
            // edited does not count against itself. For a model whose SequenceSeq matches no row,
            // every row with that name counts.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.RepetitionSequenceNameCheckExecTrans()");

            // A null name is sent as an empty string, since the parameter needs a value.
            String SequenceName = _sequenceSettingModel.SequenceName ?? "";

            string sqlStr = "SELECT COUNT(*) AS COUNT FROM T_MSEQUENCE_GRP WHERE SEQUENCE_NAME = @sequenceName AND " +
                                                                         "SEQUENCE_SEQ <> " + _sequenceSettingModel.SequenceSeq;
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);
            // The name goes in as a parameter, while SequenceSeq above is concatenated into the
            // text as a number.
            SelectSql.Parameters.AddWithValue("@sequenceName", SequenceName);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                // COUNT(*) without GROUP BY returns exactly one row, so the loop runs once and
                // RepetitionCount is always set.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        RepetitionCount = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// シーケンスモデルのコレクションを生成
        /// SQLiteDataReaderの情報をモデルに移し替える
        /// </summary>
        /// <param name="reader">readerから取得したデータテーブル</param>
        private void MakeSequenceList(SQLiteDataReader reader)
        {
            // Folds the joined rows into one model per SEQUENCE_SEQ, and relies on the rows of a
            // sequence arriving consecutively. For example, rows (5,g1,1), (5,g2,2), (3,NULL)
            // yield model 5 with two steps and then model 3 with none.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.MakeSequenseList()");

            _colSequenceSettingModel = new Collection<SequenceSettingModel>();
            _colSequenceSettingInfoModel = new Collection<SequenceSettingInfoModel>();

            //現在のシーケンスのＩＤを格納する変数
            int seqID = 0;

            // seqID starts at 0, so the first row always opens a new model. This relies on no
            // sequence having SEQUENCE_SEQ 0.
            while (reader.Read())
            {
                //現在のシーケンスレコードのＩＤ
                int id = Convert.ToInt32(reader["SEQUENCE_SEQ"]);

                // A key change means the previous sequence is complete. The seqID != 0 test below
                // skips the flush on the very first row, when there is nothing to flush yet.
                if (id != seqID)
                {
                    //新規レコード追加
                    //現在の情報格納用変数内容をコレクションに挿入
                    if(seqID != 0)
                    {
                        // The step list is attached before the model is added. A fresh list then
                        // starts for the next sequence, so no two models share one collection.
                        _sequenceSettingModel.ColSequenceSetting = _colSequenceSettingInfoModel;
                        _colSequenceSettingModel.Add(_sequenceSettingModel);

                        //現在情報格納用変数を初期化
                        _colSequenceSettingInfoModel = new Collection<SequenceSettingInfoModel>();
                    }
                    // The header fields are read once, from the first row of each sequence.
                    _sequenceSettingModel = new SequenceSettingModel();
                    _sequenceSettingModel.SequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"]);
                    _sequenceSettingModel.SequenceName = (string)reader["SEQUENCE_NAME"];

                    //グループ情報が存在すれば格納
                    if (reader["GROUP_SEQ"] != DBNull.Value)
                    {
                        // A NULL GROUP_SEQ comes from the outer join when a sequence has no steps,
                        // so no step is added for it.
                        _colSequenceSettingInfoModel.Add(GetSequenceInfo(reader));
                    }
                }
                else if (reader["GROUP_SEQ"] != DBNull.Value)
                {
                    //現在のレコードのＩＤと同じならば内部コレクションに挿入
                    _colSequenceSettingInfoModel.Add(GetSequenceInfo(reader));
                }

                //現在のＩＤを代入
                seqID = id;
            }

            //情報を格納。
            _sequenceSettingModel.ColSequenceSetting = _colSequenceSettingInfoModel;
            // The loop only stores a model when the key changes, so the last sequence is stored
            // here. The caller's HasRows check guarantees at least one model was started.
            _colSequenceSettingModel.Add(_sequenceSettingModel);
        }

        /// <summary>
        /// シーケンス情報モデルのコレクションを取得
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private SequenceSettingInfoModel GetSequenceInfo(SQLiteDataReader reader)
        {
            // The (int) casts on GROUP_SEQ and SCREEN_COUNT unbox directly, so they succeed only
            // when the reader returns Int32 for those columns. INS_COUNT goes through
            // Convert.ToInt32 instead.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.GetSequenceInfo()");
            // A new object each call, so the returned step is not changed by later calls even
            // though the field is reused.
            _sequenceSettingInfoModel = new SequenceSettingInfoModel();
            _sequenceSettingInfoModel.GroupName = (string)reader["GROUP_NAME"];
            _sequenceSettingInfoModel.CameraGroupSeq = (int)reader["GROUP_SEQ"];
            _sequenceSettingInfoModel.ScreenCount = (int)reader["SCREEN_COUNT"];
            // INS_COUNT is the step's position within the sequence, and OrderSeq carries it back
            // to AddSequenceGroupInfo on save.
            _sequenceSettingInfoModel.OrderSeq = Convert.ToInt32(reader["INS_COUNT"]);
            return _sequenceSettingInfoModel;
        }

        /// <summary>
        /// シーケンスグループデータ追加する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        private void AddSequenceGroup(SQLiteDBConnection connection)
        {
            // SEQUENCE_SEQ is left out of the column list, so the database assigns it.
            // SetMaxSequenceSeq then reads it back.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.AddSequenceGroup()");

            // Null name and detail are stored as empty strings.
            String SequenceName = _sequenceSettingModel.SequenceName ?? "";
            String SequenceDetail = _sequenceSettingModel.SequenceDetail ?? "";
            string sqlStr = "INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME, SEQUENCE_DETAIL) VALUES (@sequenceName , @sequenceDetail)";

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand InsertSql = new SQLiteCommand(sqlStr);
            InsertSql.Parameters.AddWithValue("@sequenceName", SequenceName);
            InsertSql.Parameters.AddWithValue("@sequenceDetail", SequenceDetail);

            connection.ExecCommand(InsertSql, 0, 1000);
        }

        /// <summary>
        /// シーケンスグループ情報データを追加する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        private void AddSequenceGroupInfo(SQLiteDBConnection connection)
        {
            // Inserts one T_MSEQUENCE_GRP_INFO row per step under the model's current SequenceSeq,
            // using OrderSeq as INS_COUNT. An empty step list inserts nothing and never touches
            // the connection.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.AddSequenceGroup()");

            foreach (SequenceSettingInfoModel sima in _sequenceSettingModel.ColSequenceSetting)
            {
                string sqlStr = "INSERT INTO T_MSEQUENCE_GRP_INFO(SEQUENCE_SEQ,GROUP_SEQ,INS_COUNT) VALUES (" +
                        _sequenceSettingModel.SequenceSeq + "," + sima.CameraGroupSeq + "," + sima.OrderSeq + ")";

                if (null == connection)
                {
                    throw new ArgumentNullException("connection");
                }
                SQLiteCommand InsertSql = new SQLiteCommand(sqlStr);

                connection.ExecCommand(InsertSql, 0, 1000);
            }
        }

        /// <summary>
        /// シーケンスの最大値を取得する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        private void SetMaxSequenceSeq(SQLiteDBConnection connection)
        {
            // Copies the largest SEQUENCE_SEQ into the model. Add relies on the row it just
            // inserted holding that largest key.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.SetMaxSequenseSeq()");

            string sqlStr = "SELECT MAX(SEQUENCE_SEQ) AS SEQ FROM T_MSEQUENCE_GRP";
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // MAX returns a single row, so this assignment runs once.
                        _sequenceSettingModel.SequenceSeq = Convert.ToInt32(reader["SEQ"]);
                    }
                }
            }
        }

        /// <summary>
        /// 定義プロパティにシーケンスシーケンスを定義しているモデルコレクションのリストから削除用のシーケンスシーケンスを取得
        /// </summary>
        /// <returns>削除用SequenceSeq</returns>
        private string InSqlString()
        {
            // Joins the SequenceSeq of every model in the collection with commas. For example,
            // keys 3, 7 and 9 give "3,7,9", which callers place inside IN (...).
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.InSqlString()");

            int count = _colSequenceSettingModel.Count;
            // An empty collection throws here, so no caller builds an "IN ()" clause. A null
            // collection fails on Count just above.
            if (count < 1)
            {
                throw new ArgumentException("No Count");
            }
            // Counts the current position from 1. A comma follows every key whose position is less
            // than count, so the last key gets none.
            int commaOn = 1;
            // Starts as null. Appending to a null string in C# yields just the appended text, so
            // the first key gives "3," with no leading separator.
            string deleteSequenceSeq = null;

            foreach (SequenceSettingModel ssm in _colSequenceSettingModel)
            {
                if (count > commaOn)
                {
                    deleteSequenceSeq += ssm.SequenceSeq + ",";
                }
                else
                {
                    deleteSequenceSeq += ssm.SequenceSeq;
                }
                commaOn++;
            }

            return deleteSequenceSeq;
        }

        /// <summary>
        /// シーケンスグループデータを更新する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        private void UpdateSequenceGroup(SQLiteDBConnection connection)
        {
            // Rewrites name and detail of the row whose SEQUENCE_SEQ matches the model. Null
            // values become empty strings, as in AddSequenceGroup.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.UpdateSequenceGroup()");

            String SequenceName = _sequenceSettingModel.SequenceName ?? "";
            String SequenceDetail = _sequenceSettingModel.SequenceDetail ?? "";

            string sqlStr = "UPDATE T_MSEQUENCE_GRP SET SEQUENCE_NAME = @sequenceName " +
            ",SEQUENCE_DETAIL = @sequenceDetail WHERE SEQUENCE_SEQ = " + _sequenceSettingModel.SequenceSeq;

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand UpdateSql = new SQLiteCommand(sqlStr);
            UpdateSql.Parameters.AddWithValue("@sequenceName", SequenceName);
            UpdateSql.Parameters.AddWithValue("@sequenceDetail", SequenceDetail);

            connection.ExecCommand(UpdateSql, 0, 1000);
        }

        /// <summary>
        /// シーケンスグループ情報を削除する
        /// </summary>
        /// <param name="connection">DB接続コネクション</param>
        private void DeleteSequenceGroupInfo(SQLiteDBConnection connection)
        {
            // Removes every step of the model's sequence. UpdateSequenceDataExecTrans reinserts
            // the current list afterwards.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.DeleteSequenceInfo()");

            // シーケンスグループ情報を削除する
            string sqlStr = "DELETE FROM T_MSEQUENCE_GRP_INFO WHERE SEQUENCE_SEQ = " + _sequenceSettingModel.SequenceSeq;

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand DeleteSql = new SQLiteCommand(sqlStr);

            connection.ExecCommand(DeleteSql, 0, 1000);
        }
        
        /// <summary>
        /// ユーザー情報のシーケンスシーケンスを初期化する
        /// </summary>
        /// <param name="deleteSequence">削除シーケンスシーケンス</param>
        /// <param name="connection">DB接続コネクション</param>
        private static void UpdateUserSequenceSeq(string deleteSequence, SQLiteDBConnection connection)
        {
            // Sets START_SEQUENCE_SEQ to 0 for every user whose value is in the deleted key list,
            // whatever their login state.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.UpdateUserSequenceSeq()");

            //削除するシーケンスと一致したシーケンスを初期化する
            string sqlStr = "UPDATE T_MUSER SET START_SEQUENCE_SEQ = 0 WHERE START_SEQUENCE_SEQ IN (" + deleteSequence + ")";

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand UpdateSql = new SQLiteCommand(sqlStr);

            connection.ExecCommand(UpdateSql, 0, 1000);
        }

        /// <summary>
        /// システム環境設定シーケンスシーケンスを初期化する
        /// </summary>
        /// <param name="deleteSequence">削除シーケンスシーケンス</param>
        /// <param name="connection">DB接続コネクション</param>
        private static void UpdateSystemSettingSequenceSeq(string deleteSequence, SQLiteDBConnection connection)
        {
            // Resets four columns, one statement each. For i = 0 the column is START_SEQUENCE_SEQ;
            // for i = 2 the text becomes START_SEQUENCE_SEQ2. The column set matches the two
            // system-setting confirm queries combined.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.UpdateUserSequenceSeq()");

            for (int i = 0; i < 4; i++)
            {

                String sqlStr = "";

                // The first column has no numeric suffix, so it needs its own statement text.
                if (i == 0)
                {
                    sqlStr = "UPDATE T_MSYSTEM_SETTING SET START_SEQUENCE_SEQ = 0 WHERE START_SEQUENCE_SEQ IN (" + deleteSequence + ")";
                }
                else
                {
                    sqlStr = "UPDATE T_MSYSTEM_SETTING SET START_SEQUENCE_SEQ" + i + " = 0 WHERE START_SEQUENCE_SEQ" + i + " IN (" + deleteSequence + ")";
                }

                if (null == connection)
                {
                    throw new ArgumentNullException("connection");
                }

                SQLiteCommand UpdateSql = new SQLiteCommand(sqlStr);

                connection.ExecCommand(UpdateSql, 0, 1000);

            }


        }

        /// <summary>
        /// システム環境設定から定義されているシーケンスなのかを確認する
        /// </summary>
        /// <param name="deleteSequence"></param>
        /// <param name="connection"></param>
        private void ConfirmSystemSettingSequenceData(string deleteSequence, SQLiteDBConnection connection)
        {
            // Counts system-setting rows whose unsuffixed START_SEQUENCE_SEQ holds a deleted key.
            // It does not look at the numbered columns.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSystemSettingSequenceData()");

            string sqlStr = "SELECT COUNT(*) AS COUNT FROM " +
                                " T_MSYSTEM_SETTING " +
                          "WHERE" +
                                " START_SEQUENCE_SEQ IN (" + deleteSequence + ")";

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        ConfirmSequenceCount = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// システム環境設定から定義されているシーケンスなのかを確認する
        /// </summary>
        /// <param name="deleteSequence"></param>
        /// <param name="connection"></param>
        private void ConfirmSystemSettingASE202SequenceData(string deleteSequence, SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSystemSettingASE202SequenceData()");

            // Covers only the numbered columns 1 to 3. Together with
            // ConfirmSystemSettingSequenceData, it spans all four columns reset on delete.
            string sqlStr = "SELECT COUNT(*) AS COUNT FROM " +
                                " T_MSYSTEM_SETTING " +
                          "WHERE" +
                                " START_SEQUENCE_SEQ1 IN (" + deleteSequence + ")"+
                                "OR " +
                                "START_SEQUENCE_SEQ2 IN (" + deleteSequence + ")"+
                                "OR " +
                                "START_SEQUENCE_SEQ3 IN (" + deleteSequence + ")";

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        ConfirmSequenceCount = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// ユーザー情報にログイン中で削除しようとしているシーケンスを使用しているかを確認する
        /// </summary>
        /// <param name="deleteSequence">削除するシーケンス</param>
        /// <param name="connection">DB接続コネクション</param>
        private void ConfirmUserSequenceData(string deleteSequence, SQLiteDBConnection connection)
        {
            // Counts only users with START_MONITOR_STATUS = 1 whose start sequence is in the list.
            // Users with another status are not counted here, but are still reset by the delete.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmUserSequenceData()");

            string sqlStr = "SELECT COUNT(*) AS COUNT FROM" +
                                " T_MUSER " +
                          "WHERE" +
                                " START_MONITOR_STATUS = 1 AND START_SEQUENCE_SEQ IN (" + deleteSequence + ")";

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand SelectSql = new SQLiteCommand(sqlStr);

            using (SQLiteDataReader reader = connection.ExecQuery(SelectSql, 0, 1000))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        ConfirmSequenceCount = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// SQLite(SequenceSetting)使用時に保存ボタンを押したらシーケンスグループ情報が作成済みなのかを確認する
        /// 指定シーケンスの件数を返す
        /// </summary>
        /// <param name="sequenceSeq">保存で使用される次に保存するシーケンス</param>
        /// <param name="connection">DB接続コネクション</param>
        public int ConfirmSequenceInfo(int sequenceSeq, SQLiteDBConnection connection)
        {
            // Returns how many T_MSEQUENCE_GRP rows have the given SEQUENCE_SEQ. It returns 0 when
            // the key is absent or no row is read.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlSequenceSetting.ConfirmSequenceInfo()");

            int count = 0;

            try
            {
                // Writes into the shared prepared command, replacing the value left by the
                // previous call. It runs before the null check, so the parameter is set even when
                // the call then throws.
                confirmSequenceSelectSql.Parameters["@sequenceSeq"].Value = sequenceSeq;

                if (null == connection)
                {
                    throw new ArgumentNullException("connection");
                }
                using (SQLiteDataReader reader = connection.ExecQuery(confirmSequenceSelectSql, 0, 1000))
                {
                    // COUNT(*) yields one row, so a single Read is enough.
                    if (reader.Read())
                    {
                        count = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
            catch
            {
                // Rethrows the original exception unchanged, so callers see the same error as
                // without the try.
                throw;
            }
            return count;
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection1 = new SQLiteConnection();
            this.confirmSequenceSelectSql = new SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(loacl)\\ASM200;Initial Catalog=ASDB";
            // 
            // confirmSequenceSelectSql
            // 
            this.confirmSequenceSelectSql.CommandText = "SELECT          COUNT(*) AS COUNT\r\nFROM            T_MSEQUENCE_GRP\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)";
            this.confirmSequenceSelectSql.Connection = this.sqlConnection1;
            this.confirmSequenceSelectSql.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@sequenceSeq", DbType.Int32, 4, "SEQUENCE_SEQ")});
        }
    }
}
