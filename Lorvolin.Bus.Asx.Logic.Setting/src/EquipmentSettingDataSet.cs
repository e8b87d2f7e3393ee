/*
 * Defines a typed ADO.NET DataSet with two tables, T_MEQUIPMENT (one row per equipment) and
 * T_MCAMERA (one row per camera). Both tables are built in code from parallel name and type
 * arrays. Each table class creates its typed rows through the DataTable factory overrides. Each
 * row class has one strongly typed property per column, which reads and writes through the
 * string-keyed DataRow indexer. The getters cast the stored object directly, so reading a column
 * that holds DBNull throws; the Is...Null and Set...Null helpers are the only null-aware access
 * and exist only for some columns. The two tables are independent: no relation links their
 * EQUIPMENT_ID columns.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting {

    /// <summary>
    /// 機器・カメラ設定（T_MEQUIPMENT, T_MCAMERA）の型付き DataSet。SqlEquipmentSetting が読み書きする列。
    /// </summary>
    public partial class EquipmentSettingDataSet : System.Data.DataSet {
        /// <summary>
        /// Created once in the constructor and never replaced. The T_MEQUIPMENT property returns
        /// this same instance, which is also the first entry of Tables.
        /// </summary>
        private T_MEQUIPMENTDataTable tableT_MEQUIPMENT;
        /// <summary>
        /// Created in the constructor and added to Tables after T_MEQUIPMENT. Like the first table,
        /// it lives as long as the DataSet and is never swapped for another instance.
        /// </summary>
        private T_MCAMERADataTable tableT_MCAMERA;

        /// <summary>
        /// Builds both tables up front, so a new DataSet can take rows at once without loading a
        /// schema. Both tables start with no rows.
        /// </summary>
        public EquipmentSettingDataSet() {
            // DataSetName becomes the root element name when the DataSet is written as XML, and it
            // is part of the identity ADO.NET uses when merging or reading XML.
            this.DataSetName = "EquipmentSettingDataSet";
            this.tableT_MEQUIPMENT = new T_MEQUIPMENTDataTable();
            this.tableT_MCAMERA = new T_MCAMERADataTable();
            // Adding a table to Tables is what binds it to this DataSet. The Tables collection
            // rejects a second table with the same name, so each table name occurs once here.
            this.Tables.Add(this.tableT_MEQUIPMENT);
            this.Tables.Add(this.tableT_MCAMERA);
        }

        /// <summary>
        /// Returns the field directly with no lazy creation, so the value is never null once the
        /// constructor has run.
        /// </summary>
        public T_MEQUIPMENTDataTable T_MEQUIPMENT { get { return this.tableT_MEQUIPMENT; } }

        /// <summary>
        /// Same pattern as T_MEQUIPMENT: always the instance created in the constructor.
        /// </summary>
        public T_MCAMERADataTable T_MCAMERA { get { return this.tableT_MCAMERA; } }

        /// <summary>
        /// Typed equipment table whose columns are all defined in its own constructor.
        /// CreateInstance also calls that constructor, so clones and copies of the table get the
        /// same columns in the same order.
        /// </summary>
        public class T_MEQUIPMENTDataTable : System.Data.TypedTableBase<T_MEQUIPMENTRow> {
            public T_MEQUIPMENTDataTable() {
                this.TableName = "T_MEQUIPMENT";
                // 112 column names, in the order the columns are created. The row class reaches
                // every column through these exact strings, so renaming a column here without
                // changing the string in its property makes that property throw ArgumentException
                // at run time.
                string[] names = { "EQUIPMENT_ID", "CATALOG_NAME", "DISP_CATALOG_NAME", "VERSION_NO", "EQUIPMENT_NAME", "EQUIPMENT_TYPE", "IP_ADDRESS", "HTTP_PORT_NO", "FTP_PORT_NO", "MAC_ADDRESS", "TIME_ZONE", "TIME_ZONE_TYPE", "SUMMER_ON_DATETIME1", "SUMMER_OFF_DATETIME1", "SUMMER_ON_DATETIME2", "SUMMER_OFF_DATETIME2", "SUMMER_ON_DATETIME3", "SUMMER_OFF_DATETIME3", "SUMMER_ON_DATETIME4", "SUMMER_OFF_DATETIME4", "SUMMER_ON_DATETIME5", "SUMMER_OFF_DATETIME5", "SUMMER_ON_DATETIME6", "SUMMER_OFF_DATETIME6", "SUMMER_ON_DATETIME7", "SUMMER_OFF_DATETIME7", "SUMMER_ON_DATETIME8", "SUMMER_OFF_DATETIME8", "SUMMER_ON_DATETIME9", "SUMMER_OFF_DATETIME9", "SUMMER_ON_DATETIME10", "SUMMER_OFF_DATETIME10", "USE_HTTP_FLG", "USE_FTP_FLG", "SSL_FLG", "LIVE_RESOLUTION_SCREEN1", "LIVE_RESOLUTION_SCREEN4", "TERMINAL1_CAM1_64", "TERMINAL2_CAM1_64", "TERMINAL3_CAM1_64", "TERMINAL4_CAM1_64", "TERMINAL5_CAM1_64", "TERMINAL6_CAM1_64", "TERMINAL7_CAM1_64", "TERMINAL8_CAM1_64", "TERMINAL9_CAM1_64", "TERMINAL10_CAM1_64", "TERMINAL11_CAM1_64", "TERMINAL12_CAM1_64", "TERMINAL13_CAM1_64", "TERMINAL14_CAM1_64", "TERMINAL15_CAM1_64", "TERMINAL16_CAM1_64", "TERMINAL17_CAM1_64", "TERMINAL18_CAM1_64", "TERMINAL19_CAM1_64", "TERMINAL20_CAM1_64", "TERMINAL21_CAM1_64", "TERMINAL22_CAM1_64", "TERMINAL23_CAM1_64", "TERMINAL24_CAM1_64", "TERMINAL25_CAM1_64", "TERMINAL26_CAM1_64", "TERMINAL27_CAM1_64", "TERMINAL28_CAM1_64", "TERMINAL29_CAM1_64", "TERMINAL30_CAM1_64", "TERMINAL31_CAM1_64", "TERMINAL32_CAM1_64", "TERMINAL1_CAM65_128", "TERMINAL2_CAM65_128", "TERMINAL3_CAM65_128", "TERMINAL4_CAM65_128", "TERMINAL5_CAM65_128", "TERMINAL6_CAM65_128", "TERMINAL7_CAM65_128", "TERMINAL8_CAM65_128", "TERMINAL9_CAM65_128", "TERMINAL10_CAM65_128", "TERMINAL11_CAM65_128", "TERMINAL12_CAM65_128", "TERMINAL13_CAM65_128", "TERMINAL14_CAM65_128", "TERMINAL15_CAM65_128", "TERMINAL16_CAM65_128", "TERMINAL17_CAM65_128", "TERMINAL18_CAM65_128", "TERMINAL19_CAM65_128", "TERMINAL20_CAM65_128", "TERMINAL21_CAM65_128", "TERMINAL22_CAM65_128", "TERMINAL23_CAM65_128", "TERMINAL24_CAM65_128", "TERMINAL25_CAM65_128", "TERMINAL26_CAM65_128", "TERMINAL27_CAM65_128", "TERMINAL28_CAM65_128", "TERMINAL29_CAM65_128", "TERMINAL30_CAM65_128", "TERMINAL31_CAM65_128", "TERMINAL32_CAM65_128", "EQUIPMENT_LOGIN_ID", "EQUIPMENT_LOGIN_PASS", "AUTO_TRACKING", "FOUR_STREAM_MODE", "TIME_ZONE_AREA", "TIME_SYNC", "FAILOVER_MODE", "AUTHENTICATION", "BASE_CATALOG_NAME", "INS_DATETIME", "UPD_DATETIME" };
                // Types are paired with names by position. Index 0 pairs EQUIPMENT_ID with int and
                // index 5 pairs EQUIPMENT_TYPE with byte. Inserting a name without a type at the
                // same position shifts every later column to the wrong type, and the typed getters
                // then fail their casts.
                System.Type[] types = { typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(byte), typeof(string), typeof(int), typeof(int), typeof(string), typeof(int), typeof(byte), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(System.DateTime), typeof(bool), typeof(bool), typeof(bool), typeof(byte), typeof(byte), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(long), typeof(string), typeof(string), typeof(byte), typeof(int), typeof(string), typeof(bool), typeof(int), typeof(byte), typeof(string), typeof(System.DateTime), typeof(System.DateTime) };
                // The loop runs over names.Length, so types must have at least as many entries. A
                // shorter types array throws IndexOutOfRangeException while the table is being
                // built, and extra trailing types are silently ignored.
                for (int i = 0; i < names.Length; i++) {
                    // Columns.Add with a name and a type creates a column that allows DBNull and
                    // defaults to DBNull, so every column of a new row starts as DBNull. Adding
                    // the same name twice throws DuplicateNameException.
                    this.Columns.Add(names[i], types[i]);
                }
                // Making EQUIPMENT_ID the primary key also makes that column unique and
                // non-nullable. Adding a row with a duplicate or DBNull id is rejected. The key is
                // also what Rows.Find searches on.
                this.PrimaryKey = new System.Data.DataColumn[] { this.Columns["EQUIPMENT_ID"] };
            }

            /// <summary>
            /// Looks the column up by name on every call instead of caching it.
            /// DataColumnCollection's string indexer returns null when no column has that name.
            /// </summary>
            public System.Data.DataColumn EQUIPMENT_IDColumn { get { return this.Columns["EQUIPMENT_ID"]; } }
            /// <summary>
            /// Positional access to a typed row. An index outside 0 to Rows.Count - 1 throws from
            /// Rows. The cast succeeds because every row this table creates comes from
            /// NewRowFromBuilder.
            /// </summary>
            public T_MEQUIPMENTRow this[int index] { get { return (T_MEQUIPMENTRow)this.Rows[index]; } }
            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder below, so the cast always succeeds.
            /// The returned row is detached, holding DBNull in every column, until
            /// AddT_MEQUIPMENTRow attaches it.
            /// </summary>
            public T_MEQUIPMENTRow NewT_MEQUIPMENTRow() { return (T_MEQUIPMENTRow)this.NewRow(); }
            /// <summary>
            /// Attaches the row to the table. This is where a detached row's primary key is first
            /// checked, so a duplicate or DBNull EQUIPMENT_ID fails here rather than when the
            /// column was set.
            /// </summary>
            public void AddT_MEQUIPMENTRow(T_MEQUIPMENTRow row) { this.Rows.Add(row); }
            /// <summary>
            /// Factory that NewRow and the table's loading paths use to create rows. It ensures
            /// every row in this table is a T_MEQUIPMENTRow and can be cast to it.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new T_MEQUIPMENTRow(builder); }
            /// <summary>
            /// Tells the base table which row class it holds; the base class uses it when it builds
            /// arrays of rows.
            /// </summary>
            protected override System.Type GetRowType() { return typeof(T_MEQUIPMENTRow); }
            /// <summary>
            /// Called when the table is cloned or copied. Returning this class instead of a plain
            /// DataTable keeps the typed columns and typed rows in the copy.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() { return new T_MEQUIPMENTDataTable(); }
        }

        /// <summary>
        /// Typed view over one T_MEQUIPMENT row. Every property goes through the string indexer,
        /// and none checks for DBNull before casting.
        /// </summary>
        public class T_MEQUIPMENTRow : System.Data.DataRow {
            /// <summary>
            /// Internal constructor: rows are created only through the table's NewRowFromBuilder,
            /// which binds each row to a table that has the expected columns.
            /// </summary>
            internal T_MEQUIPMENTRow(System.Data.DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Primary-key property. Writing it on a row already in the table is checked against
            /// the other rows' ids at once; on a detached row the check waits until the row is
            /// added.
            /// </summary>
            public int EQUIPMENT_ID { get { return (int)this["EQUIPMENT_ID"]; } set { this["EQUIPMENT_ID"] = value; } }
            public string CATALOG_NAME { get { return (string)this["CATALOG_NAME"]; } set { this["CATALOG_NAME"] = value; } }
            public string DISP_CATALOG_NAME { get { return (string)this["DISP_CATALOG_NAME"]; } set { this["DISP_CATALOG_NAME"] = value; } }
            public string VERSION_NO { get { return (string)this["VERSION_NO"]; } set { this["VERSION_NO"] = value; } }
            public string EQUIPMENT_NAME { get { return (string)this["EQUIPMENT_NAME"]; } set { this["EQUIPMENT_NAME"] = value; } }
            /// <summary>
            /// Byte-typed columns take a byte in their setter, so callers must narrow wider values
            /// before assigning, as SetMEquipmentRowValues does with its casts.
            /// </summary>
            public byte EQUIPMENT_TYPE { get { return (byte)this["EQUIPMENT_TYPE"]; } set { this["EQUIPMENT_TYPE"] = value; } }
            public string IP_ADDRESS { get { return (string)this["IP_ADDRESS"]; } set { this["IP_ADDRESS"] = value; } }
            /// <summary>
            /// The port columns are plain ints. Neither the setter nor the column limits their
            /// range.
            /// </summary>
            public int HTTP_PORT_NO { get { return (int)this["HTTP_PORT_NO"]; } set { this["HTTP_PORT_NO"] = value; } }
            public int FTP_PORT_NO { get { return (int)this["FTP_PORT_NO"]; } set { this["FTP_PORT_NO"] = value; } }
            public string MAC_ADDRESS { get { return (string)this["MAC_ADDRESS"]; } set { this["MAC_ADDRESS"] = value; } }
            /// <summary>
            /// TIME_ZONE is an int here, while TIME_ZONE_TYPE just below is a byte.
            /// </summary>
            public int TIME_ZONE { get { return (int)this["TIME_ZONE"]; } set { this["TIME_ZONE"] = value; } }
            public byte TIME_ZONE_TYPE { get { return (byte)this["TIME_ZONE_TYPE"]; } set { this["TIME_ZONE_TYPE"] = value; } }
            /// <summary>
            /// A non-nullable DateTime property over a nullable column. The Is...Null methods below
            /// can detect DBNull, but this class has no Set...Null for the summer columns, so its
            /// typed members cannot clear them.
            /// </summary>
            public System.DateTime SUMMER_ON_DATETIME1 { get { return (System.DateTime)this["SUMMER_ON_DATETIME1"]; } set { this["SUMMER_ON_DATETIME1"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME1 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME1"]; } set { this["SUMMER_OFF_DATETIME1"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME2 { get { return (System.DateTime)this["SUMMER_ON_DATETIME2"]; } set { this["SUMMER_ON_DATETIME2"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME2 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME2"]; } set { this["SUMMER_OFF_DATETIME2"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME3 { get { return (System.DateTime)this["SUMMER_ON_DATETIME3"]; } set { this["SUMMER_ON_DATETIME3"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME3 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME3"]; } set { this["SUMMER_OFF_DATETIME3"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME4 { get { return (System.DateTime)this["SUMMER_ON_DATETIME4"]; } set { this["SUMMER_ON_DATETIME4"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME4 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME4"]; } set { this["SUMMER_OFF_DATETIME4"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME5 { get { return (System.DateTime)this["SUMMER_ON_DATETIME5"]; } set { this["SUMMER_ON_DATETIME5"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME5 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME5"]; } set { this["SUMMER_OFF_DATETIME5"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME6 { get { return (System.DateTime)this["SUMMER_ON_DATETIME6"]; } set { this["SUMMER_ON_DATETIME6"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME6 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME6"]; } set { this["SUMMER_OFF_DATETIME6"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME7 { get { return (System.DateTime)this["SUMMER_ON_DATETIME7"]; } set { this["SUMMER_ON_DATETIME7"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME7 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME7"]; } set { this["SUMMER_OFF_DATETIME7"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME8 { get { return (System.DateTime)this["SUMMER_ON_DATETIME8"]; } set { this["SUMMER_ON_DATETIME8"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME8 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME8"]; } set { this["SUMMER_OFF_DATETIME8"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME9 { get { return (System.DateTime)this["SUMMER_ON_DATETIME9"]; } set { this["SUMMER_ON_DATETIME9"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME9 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME9"]; } set { this["SUMMER_OFF_DATETIME9"] = value; } }
            public System.DateTime SUMMER_ON_DATETIME10 { get { return (System.DateTime)this["SUMMER_ON_DATETIME10"]; } set { this["SUMMER_ON_DATETIME10"] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME10 { get { return (System.DateTime)this["SUMMER_OFF_DATETIME10"]; } set { this["SUMMER_OFF_DATETIME10"] = value; } }
            /// <summary>
            /// The three flag columns are bool. Like every typed getter, each throws
            /// InvalidCastException while its column still holds DBNull.
            /// </summary>
            public bool USE_HTTP_FLG { get { return (bool)this["USE_HTTP_FLG"]; } set { this["USE_HTTP_FLG"] = value; } }
            public bool USE_FTP_FLG { get { return (bool)this["USE_FTP_FLG"]; } set { this["USE_FTP_FLG"] = value; } }
            public bool SSL_FLG { get { return (bool)this["SSL_FLG"]; } set { this["SSL_FLG"] = value; } }
            public byte LIVE_RESOLUTION_SCREEN1 { get { return (byte)this["LIVE_RESOLUTION_SCREEN1"]; } set { this["LIVE_RESOLUTION_SCREEN1"] = value; } }
            public byte LIVE_RESOLUTION_SCREEN4 { get { return (byte)this["LIVE_RESOLUTION_SCREEN4"]; } set { this["LIVE_RESOLUTION_SCREEN4"] = value; } }
            /// <summary>
            /// First of 32 TERMINAL*_CAM1_64 long properties. Reading one while it holds DBNull
            /// throws InvalidCastException, so check the matching IsTERMINALn_CAM1_64Null method
            /// first.
            /// </summary>
            public long TERMINAL1_CAM1_64 { get { return (long)this["TERMINAL1_CAM1_64"]; } set { this["TERMINAL1_CAM1_64"] = value; } }
            public long TERMINAL2_CAM1_64 { get { return (long)this["TERMINAL2_CAM1_64"]; } set { this["TERMINAL2_CAM1_64"] = value; } }
            public long TERMINAL3_CAM1_64 { get { return (long)this["TERMINAL3_CAM1_64"]; } set { this["TERMINAL3_CAM1_64"] = value; } }
            public long TERMINAL4_CAM1_64 { get { return (long)this["TERMINAL4_CAM1_64"]; } set { this["TERMINAL4_CAM1_64"] = value; } }
            public long TERMINAL5_CAM1_64 { get { return (long)this["TERMINAL5_CAM1_64"]; } set { this["TERMINAL5_CAM1_64"] = value; } }
            public long TERMINAL6_CAM1_64 { get { return (long)this["TERMINAL6_CAM1_64"]; } set { this["TERMINAL6_CAM1_64"] = value; } }
            public long TERMINAL7_CAM1_64 { get { return (long)this["TERMINAL7_CAM1_64"]; } set { this["TERMINAL7_CAM1_64"] = value; } }
            public long TERMINAL8_CAM1_64 { get { return (long)this["TERMINAL8_CAM1_64"]; } set { this["TERMINAL8_CAM1_64"] = value; } }
            public long TERMINAL9_CAM1_64 { get { return (long)this["TERMINAL9_CAM1_64"]; } set { this["TERMINAL9_CAM1_64"] = value; } }
            public long TERMINAL10_CAM1_64 { get { return (long)this["TERMINAL10_CAM1_64"]; } set { this["TERMINAL10_CAM1_64"] = value; } }
            public long TERMINAL11_CAM1_64 { get { return (long)this["TERMINAL11_CAM1_64"]; } set { this["TERMINAL11_CAM1_64"] = value; } }
            public long TERMINAL12_CAM1_64 { get { return (long)this["TERMINAL12_CAM1_64"]; } set { this["TERMINAL12_CAM1_64"] = value; } }
            public long TERMINAL13_CAM1_64 { get { return (long)this["TERMINAL13_CAM1_64"]; } set { this["TERMINAL13_CAM1_64"] = value; } }
            public long TERMINAL14_CAM1_64 { get { return (long)this["TERMINAL14_CAM1_64"]; } set { this["TERMINAL14_CAM1_64"] = value; } }
            public long TERMINAL15_CAM1_64 { get { return (long)this["TERMINAL15_CAM1_64"]; } set { this["TERMINAL15_CAM1_64"] = value; } }
            public long TERMINAL16_CAM1_64 { get { return (long)this["TERMINAL16_CAM1_64"]; } set { this["TERMINAL16_CAM1_64"] = value; } }
            public long TERMINAL17_CAM1_64 { get { return (long)this["TERMINAL17_CAM1_64"]; } set { this["TERMINAL17_CAM1_64"] = value; } }
            public long TERMINAL18_CAM1_64 { get { return (long)this["TERMINAL18_CAM1_64"]; } set { this["TERMINAL18_CAM1_64"] = value; } }
            public long TERMINAL19_CAM1_64 { get { return (long)this["TERMINAL19_CAM1_64"]; } set { this["TERMINAL19_CAM1_64"] = value; } }
            public long TERMINAL20_CAM1_64 { get { return (long)this["TERMINAL20_CAM1_64"]; } set { this["TERMINAL20_CAM1_64"] = value; } }
            public long TERMINAL21_CAM1_64 { get { return (long)this["TERMINAL21_CAM1_64"]; } set { this["TERMINAL21_CAM1_64"] = value; } }
            public long TERMINAL22_CAM1_64 { get { return (long)this["TERMINAL22_CAM1_64"]; } set { this["TERMINAL22_CAM1_64"] = value; } }
            public long TERMINAL23_CAM1_64 { get { return (long)this["TERMINAL23_CAM1_64"]; } set { this["TERMINAL23_CAM1_64"] = value; } }
            public long TERMINAL24_CAM1_64 { get { return (long)this["TERMINAL24_CAM1_64"]; } set { this["TERMINAL24_CAM1_64"] = value; } }
            public long TERMINAL25_CAM1_64 { get { return (long)this["TERMINAL25_CAM1_64"]; } set { this["TERMINAL25_CAM1_64"] = value; } }
            public long TERMINAL26_CAM1_64 { get { return (long)this["TERMINAL26_CAM1_64"]; } set { this["TERMINAL26_CAM1_64"] = value; } }
            public long TERMINAL27_CAM1_64 { get { return (long)this["TERMINAL27_CAM1_64"]; } set { this["TERMINAL27_CAM1_64"] = value; } }
            public long TERMINAL28_CAM1_64 { get { return (long)this["TERMINAL28_CAM1_64"]; } set { this["TERMINAL28_CAM1_64"] = value; } }
            public long TERMINAL29_CAM1_64 { get { return (long)this["TERMINAL29_CAM1_64"]; } set { this["TERMINAL29_CAM1_64"] = value; } }
            public long TERMINAL30_CAM1_64 { get { return (long)this["TERMINAL30_CAM1_64"]; } set { this["TERMINAL30_CAM1_64"] = value; } }
            public long TERMINAL31_CAM1_64 { get { return (long)this["TERMINAL31_CAM1_64"]; } set { this["TERMINAL31_CAM1_64"] = value; } }
            public long TERMINAL32_CAM1_64 { get { return (long)this["TERMINAL32_CAM1_64"]; } set { this["TERMINAL32_CAM1_64"] = value; } }
            /// <summary>
            /// Second block of 32 long properties, TERMINAL*_CAM65_128, with the same DBNull rule
            /// as the first block.
            /// </summary>
            public long TERMINAL1_CAM65_128 { get { return (long)this["TERMINAL1_CAM65_128"]; } set { this["TERMINAL1_CAM65_128"] = value; } }
            public long TERMINAL2_CAM65_128 { get { return (long)this["TERMINAL2_CAM65_128"]; } set { this["TERMINAL2_CAM65_128"] = value; } }
            public long TERMINAL3_CAM65_128 { get { return (long)this["TERMINAL3_CAM65_128"]; } set { this["TERMINAL3_CAM65_128"] = value; } }
            public long TERMINAL4_CAM65_128 { get { return (long)this["TERMINAL4_CAM65_128"]; } set { this["TERMINAL4_CAM65_128"] = value; } }
            public long TERMINAL5_CAM65_128 { get { return (long)this["TERMINAL5_CAM65_128"]; } set { this["TERMINAL5_CAM65_128"] = value; } }
            public long TERMINAL6_CAM65_128 { get { return (long)this["TERMINAL6_CAM65_128"]; } set { this["TERMINAL6_CAM65_128"] = value; } }
            public long TERMINAL7_CAM65_128 { get { return (long)this["TERMINAL7_CAM65_128"]; } set { this["TERMINAL7_CAM65_128"] = value; } }
            public long TERMINAL8_CAM65_128 { get { return (long)this["TERMINAL8_CAM65_128"]; } set { this["TERMINAL8_CAM65_128"] = value; } }
            public long TERMINAL9_CAM65_128 { get { return (long)this["TERMINAL9_CAM65_128"]; } set { this["TERMINAL9_CAM65_128"] = value; } }
            public long TERMINAL10_CAM65_128 { get { return (long)this["TERMINAL10_CAM65_128"]; } set { this["TERMINAL10_CAM65_128"] = value; } }
            public long TERMINAL11_CAM65_128 { get { return (long)this["TERMINAL11_CAM65_128"]; } set { this["TERMINAL11_CAM65_128"] = value; } }
            public long TERMINAL12_CAM65_128 { get { return (long)this["TERMINAL12_CAM65_128"]; } set { this["TERMINAL12_CAM65_128"] = value; } }
            public long TERMINAL13_CAM65_128 { get { return (long)this["TERMINAL13_CAM65_128"]; } set { this["TERMINAL13_CAM65_128"] = value; } }
            public long TERMINAL14_CAM65_128 { get { return (long)this["TERMINAL14_CAM65_128"]; } set { this["TERMINAL14_CAM65_128"] = value; } }
            public long TERMINAL15_CAM65_128 { get { return (long)this["TERMINAL15_CAM65_128"]; } set { this["TERMINAL15_CAM65_128"] = value; } }
            public long TERMINAL16_CAM65_128 { get { return (long)this["TERMINAL16_CAM65_128"]; } set { this["TERMINAL16_CAM65_128"] = value; } }
            public long TERMINAL17_CAM65_128 { get { return (long)this["TERMINAL17_CAM65_128"]; } set { this["TERMINAL17_CAM65_128"] = value; } }
            public long TERMINAL18_CAM65_128 { get { return (long)this["TERMINAL18_CAM65_128"]; } set { this["TERMINAL18_CAM65_128"] = value; } }
            public long TERMINAL19_CAM65_128 { get { return (long)this["TERMINAL19_CAM65_128"]; } set { this["TERMINAL19_CAM65_128"] = value; } }
            public long TERMINAL20_CAM65_128 { get { return (long)this["TERMINAL20_CAM65_128"]; } set { this["TERMINAL20_CAM65_128"] = value; } }
            public long TERMINAL21_CAM65_128 { get { return (long)this["TERMINAL21_CAM65_128"]; } set { this["TERMINAL21_CAM65_128"] = value; } }
            public long TERMINAL22_CAM65_128 { get { return (long)this["TERMINAL22_CAM65_128"]; } set { this["TERMINAL22_CAM65_128"] = value; } }
            public long TERMINAL23_CAM65_128 { get { return (long)this["TERMINAL23_CAM65_128"]; } set { this["TERMINAL23_CAM65_128"] = value; } }
            public long TERMINAL24_CAM65_128 { get { return (long)this["TERMINAL24_CAM65_128"]; } set { this["TERMINAL24_CAM65_128"] = value; } }
            public long TERMINAL25_CAM65_128 { get { return (long)this["TERMINAL25_CAM65_128"]; } set { this["TERMINAL25_CAM65_128"] = value; } }
            public long TERMINAL26_CAM65_128 { get { return (long)this["TERMINAL26_CAM65_128"]; } set { this["TERMINAL26_CAM65_128"] = value; } }
            public long TERMINAL27_CAM65_128 { get { return (long)this["TERMINAL27_CAM65_128"]; } set { this["TERMINAL27_CAM65_128"] = value; } }
            public long TERMINAL28_CAM65_128 { get { return (long)this["TERMINAL28_CAM65_128"]; } set { this["TERMINAL28_CAM65_128"] = value; } }
            public long TERMINAL29_CAM65_128 { get { return (long)this["TERMINAL29_CAM65_128"]; } set { this["TERMINAL29_CAM65_128"] = value; } }
            public long TERMINAL30_CAM65_128 { get { return (long)this["TERMINAL30_CAM65_128"]; } set { this["TERMINAL30_CAM65_128"] = value; } }
            public long TERMINAL31_CAM65_128 { get { return (long)this["TERMINAL31_CAM65_128"]; } set { this["TERMINAL31_CAM65_128"] = value; } }
            public long TERMINAL32_CAM65_128 { get { return (long)this["TERMINAL32_CAM65_128"]; } set { this["TERMINAL32_CAM65_128"] = value; } }
            /// <summary>
            /// Login id is a plain string column; SetMEquipmentRowValues copies it with no
            /// conversion.
            /// </summary>
            public string EQUIPMENT_LOGIN_ID { get { return (string)this["EQUIPMENT_LOGIN_ID"]; } set { this["EQUIPMENT_LOGIN_ID"] = value; } }
            /// <summary>
            /// Holds whatever string is stored, which may be StringToTDes output or unconverted
            /// text. The property does no conversion in either direction.
            /// </summary>
            public string EQUIPMENT_LOGIN_PASS { get { return (string)this["EQUIPMENT_LOGIN_PASS"]; } set { this["EQUIPMENT_LOGIN_PASS"] = value; } }
            public byte AUTO_TRACKING { get { return (byte)this["AUTO_TRACKING"]; } set { this["AUTO_TRACKING"] = value; } }
            /// <summary>
            /// FOUR_STREAM_MODE and FAILOVER_MODE are int columns. TIME_SYNC, between them, is
            /// bool.
            /// </summary>
            public int FOUR_STREAM_MODE { get { return (int)this["FOUR_STREAM_MODE"]; } set { this["FOUR_STREAM_MODE"] = value; } }
            public string TIME_ZONE_AREA { get { return (string)this["TIME_ZONE_AREA"]; } set { this["TIME_ZONE_AREA"] = value; } }
            public bool TIME_SYNC { get { return (bool)this["TIME_SYNC"]; } set { this["TIME_SYNC"] = value; } }
            public int FAILOVER_MODE { get { return (int)this["FAILOVER_MODE"]; } set { this["FAILOVER_MODE"] = value; } }
            /// <summary>
            /// AUTHENTICATION is a byte column, which is why the writer narrows the model value
            /// through int to byte.
            /// </summary>
            public byte AUTHENTICATION { get { return (byte)this["AUTHENTICATION"]; } set { this["AUTHENTICATION"] = value; } }
            public string BASE_CATALOG_NAME { get { return (string)this["BASE_CATALOG_NAME"]; } set { this["BASE_CATALOG_NAME"] = value; } }
            /// <summary>
            /// INS_DATETIME and UPD_DATETIME are plain DateTime properties with no null helpers.
            /// They start as DBNull on a new row and SetMEquipmentRowValues never sets them, so
            /// reading them before something else does throws InvalidCastException.
            /// </summary>
            public System.DateTime INS_DATETIME { get { return (System.DateTime)this["INS_DATETIME"]; } set { this["INS_DATETIME"] = value; } }
            public System.DateTime UPD_DATETIME { get { return (System.DateTime)this["UPD_DATETIME"]; } set { this["UPD_DATETIME"] = value; } }
            /// <summary>
            /// Null checks for the twenty summer columns. They return true only while a column
            /// holds DBNull, and SetMEquipmentRowValues never leaves DBNull there because it writes
            /// a placeholder date instead.
            /// </summary>
            public bool IsSUMMER_ON_DATETIME1Null() { return this.IsNull("SUMMER_ON_DATETIME1"); }
            public bool IsSUMMER_OFF_DATETIME1Null() { return this.IsNull("SUMMER_OFF_DATETIME1"); }
            public bool IsSUMMER_ON_DATETIME2Null() { return this.IsNull("SUMMER_ON_DATETIME2"); }
            public bool IsSUMMER_OFF_DATETIME2Null() { return this.IsNull("SUMMER_OFF_DATETIME2"); }
            public bool IsSUMMER_ON_DATETIME3Null() { return this.IsNull("SUMMER_ON_DATETIME3"); }
            public bool IsSUMMER_OFF_DATETIME3Null() { return this.IsNull("SUMMER_OFF_DATETIME3"); }
            public bool IsSUMMER_ON_DATETIME4Null() { return this.IsNull("SUMMER_ON_DATETIME4"); }
            public bool IsSUMMER_OFF_DATETIME4Null() { return this.IsNull("SUMMER_OFF_DATETIME4"); }
            public bool IsSUMMER_ON_DATETIME5Null() { return this.IsNull("SUMMER_ON_DATETIME5"); }
            public bool IsSUMMER_OFF_DATETIME5Null() { return this.IsNull("SUMMER_OFF_DATETIME5"); }
            public bool IsSUMMER_ON_DATETIME6Null() { return this.IsNull("SUMMER_ON_DATETIME6"); }
            public bool IsSUMMER_OFF_DATETIME6Null() { return this.IsNull("SUMMER_OFF_DATETIME6"); }
            public bool IsSUMMER_ON_DATETIME7Null() { return this.IsNull("SUMMER_ON_DATETIME7"); }
            public bool IsSUMMER_OFF_DATETIME7Null() { return this.IsNull("SUMMER_OFF_DATETIME7"); }
            public bool IsSUMMER_ON_DATETIME8Null() { return this.IsNull("SUMMER_ON_DATETIME8"); }
            public bool IsSUMMER_OFF_DATETIME8Null() { return this.IsNull("SUMMER_OFF_DATETIME8"); }
            public bool IsSUMMER_ON_DATETIME9Null() { return this.IsNull("SUMMER_ON_DATETIME9"); }
            public bool IsSUMMER_OFF_DATETIME9Null() { return this.IsNull("SUMMER_OFF_DATETIME9"); }
            public bool IsSUMMER_ON_DATETIME10Null() { return this.IsNull("SUMMER_ON_DATETIME10"); }
            public bool IsSUMMER_OFF_DATETIME10Null() { return this.IsNull("SUMMER_OFF_DATETIME10"); }
            /// <summary>
            /// Null checks for the 64 terminal columns, paired with the Set...Null methods below. A
            /// true result means the typed getter for that column would throw.
            /// </summary>
            public bool IsTERMINAL1_CAM1_64Null() { return this.IsNull("TERMINAL1_CAM1_64"); }
            public bool IsTERMINAL2_CAM1_64Null() { return this.IsNull("TERMINAL2_CAM1_64"); }
            public bool IsTERMINAL3_CAM1_64Null() { return this.IsNull("TERMINAL3_CAM1_64"); }
            public bool IsTERMINAL4_CAM1_64Null() { return this.IsNull("TERMINAL4_CAM1_64"); }
            public bool IsTERMINAL5_CAM1_64Null() { return this.IsNull("TERMINAL5_CAM1_64"); }
            public bool IsTERMINAL6_CAM1_64Null() { return this.IsNull("TERMINAL6_CAM1_64"); }
            public bool IsTERMINAL7_CAM1_64Null() { return this.IsNull("TERMINAL7_CAM1_64"); }
            public bool IsTERMINAL8_CAM1_64Null() { return this.IsNull("TERMINAL8_CAM1_64"); }
            public bool IsTERMINAL9_CAM1_64Null() { return this.IsNull("TERMINAL9_CAM1_64"); }
            public bool IsTERMINAL10_CAM1_64Null() { return this.IsNull("TERMINAL10_CAM1_64"); }
            public bool IsTERMINAL11_CAM1_64Null() { return this.IsNull("TERMINAL11_CAM1_64"); }
            public bool IsTERMINAL12_CAM1_64Null() { return this.IsNull("TERMINAL12_CAM1_64"); }
            public bool IsTERMINAL13_CAM1_64Null() { return this.IsNull("TERMINAL13_CAM1_64"); }
            public bool IsTERMINAL14_CAM1_64Null() { return this.IsNull("TERMINAL14_CAM1_64"); }
            public bool IsTERMINAL15_CAM1_64Null() { return this.IsNull("TERMINAL15_CAM1_64"); }
            public bool IsTERMINAL16_CAM1_64Null() { return this.IsNull("TERMINAL16_CAM1_64"); }
            public bool IsTERMINAL17_CAM1_64Null() { return this.IsNull("TERMINAL17_CAM1_64"); }
            public bool IsTERMINAL18_CAM1_64Null() { return this.IsNull("TERMINAL18_CAM1_64"); }
            public bool IsTERMINAL19_CAM1_64Null() { return this.IsNull("TERMINAL19_CAM1_64"); }
            public bool IsTERMINAL20_CAM1_64Null() { return this.IsNull("TERMINAL20_CAM1_64"); }
            public bool IsTERMINAL21_CAM1_64Null() { return this.IsNull("TERMINAL21_CAM1_64"); }
            public bool IsTERMINAL22_CAM1_64Null() { return this.IsNull("TERMINAL22_CAM1_64"); }
            public bool IsTERMINAL23_CAM1_64Null() { return this.IsNull("TERMINAL23_CAM1_64"); }
            public bool IsTERMINAL24_CAM1_64Null() { return this.IsNull("TERMINAL24_CAM1_64"); }
            public bool IsTERMINAL25_CAM1_64Null() { return this.IsNull("TERMINAL25_CAM1_64"); }
            public bool IsTERMINAL26_CAM1_64Null() { return this.IsNull("TERMINAL26_CAM1_64"); }
            public bool IsTERMINAL27_CAM1_64Null() { return this.IsNull("TERMINAL27_CAM1_64"); }
            public bool IsTERMINAL28_CAM1_64Null() { return this.IsNull("TERMINAL28_CAM1_64"); }
            public bool IsTERMINAL29_CAM1_64Null() { return this.IsNull("TERMINAL29_CAM1_64"); }
            public bool IsTERMINAL30_CAM1_64Null() { return this.IsNull("TERMINAL30_CAM1_64"); }
            public bool IsTERMINAL31_CAM1_64Null() { return this.IsNull("TERMINAL31_CAM1_64"); }
            public bool IsTERMINAL32_CAM1_64Null() { return this.IsNull("TERMINAL32_CAM1_64"); }
            public bool IsTERMINAL1_CAM65_128Null() { return this.IsNull("TERMINAL1_CAM65_128"); }
            public bool IsTERMINAL2_CAM65_128Null() { return this.IsNull("TERMINAL2_CAM65_128"); }
            public bool IsTERMINAL3_CAM65_128Null() { return this.IsNull("TERMINAL3_CAM65_128"); }
            public bool IsTERMINAL4_CAM65_128Null() { return this.IsNull("TERMINAL4_CAM65_128"); }
            public bool IsTERMINAL5_CAM65_128Null() { return this.IsNull("TERMINAL5_CAM65_128"); }
            public bool IsTERMINAL6_CAM65_128Null() { return this.IsNull("TERMINAL6_CAM65_128"); }
            public bool IsTERMINAL7_CAM65_128Null() { return this.IsNull("TERMINAL7_CAM65_128"); }
            public bool IsTERMINAL8_CAM65_128Null() { return this.IsNull("TERMINAL8_CAM65_128"); }
            public bool IsTERMINAL9_CAM65_128Null() { return this.IsNull("TERMINAL9_CAM65_128"); }
            public bool IsTERMINAL10_CAM65_128Null() { return this.IsNull("TERMINAL10_CAM65_128"); }
            public bool IsTERMINAL11_CAM65_128Null() { return this.IsNull("TERMINAL11_CAM65_128"); }
            public bool IsTERMINAL12_CAM65_128Null() { return this.IsNull("TERMINAL12_CAM65_128"); }
            public bool IsTERMINAL13_CAM65_128Null() { return this.IsNull("TERMINAL13_CAM65_128"); }
            public bool IsTERMINAL14_CAM65_128Null() { return this.IsNull("TERMINAL14_CAM65_128"); }
            public bool IsTERMINAL15_CAM65_128Null() { return this.IsNull("TERMINAL15_CAM65_128"); }
            public bool IsTERMINAL16_CAM65_128Null() { return this.IsNull("TERMINAL16_CAM65_128"); }
            public bool IsTERMINAL17_CAM65_128Null() { return this.IsNull("TERMINAL17_CAM65_128"); }
            public bool IsTERMINAL18_CAM65_128Null() { return this.IsNull("TERMINAL18_CAM65_128"); }
            public bool IsTERMINAL19_CAM65_128Null() { return this.IsNull("TERMINAL19_CAM65_128"); }
            public bool IsTERMINAL20_CAM65_128Null() { return this.IsNull("TERMINAL20_CAM65_128"); }
            public bool IsTERMINAL21_CAM65_128Null() { return this.IsNull("TERMINAL21_CAM65_128"); }
            public bool IsTERMINAL22_CAM65_128Null() { return this.IsNull("TERMINAL22_CAM65_128"); }
            public bool IsTERMINAL23_CAM65_128Null() { return this.IsNull("TERMINAL23_CAM65_128"); }
            public bool IsTERMINAL24_CAM65_128Null() { return this.IsNull("TERMINAL24_CAM65_128"); }
            public bool IsTERMINAL25_CAM65_128Null() { return this.IsNull("TERMINAL25_CAM65_128"); }
            public bool IsTERMINAL26_CAM65_128Null() { return this.IsNull("TERMINAL26_CAM65_128"); }
            public bool IsTERMINAL27_CAM65_128Null() { return this.IsNull("TERMINAL27_CAM65_128"); }
            public bool IsTERMINAL28_CAM65_128Null() { return this.IsNull("TERMINAL28_CAM65_128"); }
            public bool IsTERMINAL29_CAM65_128Null() { return this.IsNull("TERMINAL29_CAM65_128"); }
            public bool IsTERMINAL30_CAM65_128Null() { return this.IsNull("TERMINAL30_CAM65_128"); }
            public bool IsTERMINAL31_CAM65_128Null() { return this.IsNull("TERMINAL31_CAM65_128"); }
            public bool IsTERMINAL32_CAM65_128Null() { return this.IsNull("TERMINAL32_CAM65_128"); }
            /// <summary>
            /// Writes DBNull into the column. The typed setter cannot do this because it accepts
            /// only a long. SetMEquipmentRowValues calls these methods when the model value has
            /// none.
            /// </summary>
            public void SetTERMINAL1_CAM1_64Null() { this["TERMINAL1_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL2_CAM1_64Null() { this["TERMINAL2_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL3_CAM1_64Null() { this["TERMINAL3_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL4_CAM1_64Null() { this["TERMINAL4_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL5_CAM1_64Null() { this["TERMINAL5_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL6_CAM1_64Null() { this["TERMINAL6_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL7_CAM1_64Null() { this["TERMINAL7_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL8_CAM1_64Null() { this["TERMINAL8_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL9_CAM1_64Null() { this["TERMINAL9_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL10_CAM1_64Null() { this["TERMINAL10_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL11_CAM1_64Null() { this["TERMINAL11_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL12_CAM1_64Null() { this["TERMINAL12_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL13_CAM1_64Null() { this["TERMINAL13_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL14_CAM1_64Null() { this["TERMINAL14_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL15_CAM1_64Null() { this["TERMINAL15_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL16_CAM1_64Null() { this["TERMINAL16_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL17_CAM1_64Null() { this["TERMINAL17_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL18_CAM1_64Null() { this["TERMINAL18_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL19_CAM1_64Null() { this["TERMINAL19_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL20_CAM1_64Null() { this["TERMINAL20_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL21_CAM1_64Null() { this["TERMINAL21_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL22_CAM1_64Null() { this["TERMINAL22_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL23_CAM1_64Null() { this["TERMINAL23_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL24_CAM1_64Null() { this["TERMINAL24_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL25_CAM1_64Null() { this["TERMINAL25_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL26_CAM1_64Null() { this["TERMINAL26_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL27_CAM1_64Null() { this["TERMINAL27_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL28_CAM1_64Null() { this["TERMINAL28_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL29_CAM1_64Null() { this["TERMINAL29_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL30_CAM1_64Null() { this["TERMINAL30_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL31_CAM1_64Null() { this["TERMINAL31_CAM1_64"] = System.Convert.DBNull; }
            public void SetTERMINAL32_CAM1_64Null() { this["TERMINAL32_CAM1_64"] = System.Convert.DBNull; }
            /// <summary>
            /// Same DBNull writers for the TERMINAL*_CAM65_128 range, one per terminal from 1 to
            /// 32.
            /// </summary>
            public void SetTERMINAL1_CAM65_128Null() { this["TERMINAL1_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL2_CAM65_128Null() { this["TERMINAL2_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL3_CAM65_128Null() { this["TERMINAL3_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL4_CAM65_128Null() { this["TERMINAL4_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL5_CAM65_128Null() { this["TERMINAL5_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL6_CAM65_128Null() { this["TERMINAL6_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL7_CAM65_128Null() { this["TERMINAL7_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL8_CAM65_128Null() { this["TERMINAL8_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL9_CAM65_128Null() { this["TERMINAL9_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL10_CAM65_128Null() { this["TERMINAL10_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL11_CAM65_128Null() { this["TERMINAL11_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL12_CAM65_128Null() { this["TERMINAL12_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL13_CAM65_128Null() { this["TERMINAL13_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL14_CAM65_128Null() { this["TERMINAL14_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL15_CAM65_128Null() { this["TERMINAL15_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL16_CAM65_128Null() { this["TERMINAL16_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL17_CAM65_128Null() { this["TERMINAL17_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL18_CAM65_128Null() { this["TERMINAL18_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL19_CAM65_128Null() { this["TERMINAL19_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL20_CAM65_128Null() { this["TERMINAL20_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL21_CAM65_128Null() { this["TERMINAL21_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL22_CAM65_128Null() { this["TERMINAL22_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL23_CAM65_128Null() { this["TERMINAL23_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL24_CAM65_128Null() { this["TERMINAL24_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL25_CAM65_128Null() { this["TERMINAL25_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL26_CAM65_128Null() { this["TERMINAL26_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL27_CAM65_128Null() { this["TERMINAL27_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL28_CAM65_128Null() { this["TERMINAL28_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL29_CAM65_128Null() { this["TERMINAL29_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL30_CAM65_128Null() { this["TERMINAL30_CAM65_128"] = System.Convert.DBNull; }
            public void SetTERMINAL31_CAM65_128Null() { this["TERMINAL31_CAM65_128"] = System.Convert.DBNull; }
            /// <summary>
            /// Last of the 64 terminal null writers. No null writer exists for any non-terminal
            /// column of this row.
            /// </summary>
            public void SetTERMINAL32_CAM65_128Null() { this["TERMINAL32_CAM65_128"] = System.Convert.DBNull; }
        }

        /// <summary>
        /// Typed camera table built the same way as T_MEQUIPMENT, from parallel name and type
        /// arrays, with 40 columns here.
        /// </summary>
        public class T_MCAMERADataTable : System.Data.TypedTableBase<T_MCAMERARow> {
            /// <summary>
            /// Defines all camera columns. Because CreateInstance calls this constructor, a cloned
            /// or copied camera table has the same columns.
            /// </summary>
            public T_MCAMERADataTable() {
                this.TableName = "T_MCAMERA";
                // 40 names, with EQUIPMENT_ID an ordinary int column. No DataRelation or
                // ForeignKeyConstraint is added in this DataSet, so a camera row may name an id
                // that T_MEQUIPMENT does not contain.
                string[] names = { "CAMERA_ID", "CAMERA_NAME", "CHANNEL_ID", "EQUIPMENT_ID", "CATALOG_NAME", "DISP_CATALOG_NAME", "ENC_CHANNEL_ID", "VERSION_NO", "CAMERA_LOG_ID", "CAMERA_LOG_PASS", "IP_ADDRESS", "HTTP_PORT_NO", "FTP_PORT_NO", "GET_TARGET", "PAN_TILT_TYPE", "TIME_ZONE", "RESOLUTION_TYPE", "FRAME_RATE", "COMPRESS_TYPE", "AUDIO_BIT_RATE", "AUDIO_INTERVAL", "STREAM_TYPE", "INTERNET_MODE_TYPE", "SSL", "CIPHER", "CIPHER_KEY", "AUTO_TRACKING", "FOUR_STREAM_MODE", "FOUR_STREAM_CHANNEL_NAME", "MIKAMI", "ALLOC_ID", "AUTHENTICATION", "PCMOR_ENABLE_FLG", "PCMOR_INITIAL_LEARN", "PCMOR_NORMAL_LEARN", "BASE_CATALOG_NAME", "AI_PRIVACY_GUARD", "AI_PRIVACY_GUARD_CH", "INS_DATETIME", "UPD_DATETIME" };
                // Types are paired with names by position. Index 2 pairs CHANNEL_ID with short and
                // index 17 pairs FRAME_RATE with float. Both arrays must change together to stay
                // aligned.
                System.Type[] types = { typeof(int), typeof(string), typeof(short), typeof(int), typeof(string), typeof(string), typeof(short), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(byte), typeof(byte), typeof(int), typeof(byte), typeof(float), typeof(byte), typeof(int), typeof(int), typeof(byte), typeof(byte), typeof(byte), typeof(byte), typeof(string), typeof(byte), typeof(int), typeof(string), typeof(byte), typeof(int), typeof(byte), typeof(bool), typeof(int), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.DateTime), typeof(System.DateTime) };
                // Same rule as the equipment loop: types must be at least as long as names, or
                // building the table throws IndexOutOfRangeException.
                for (int i = 0; i < names.Length; i++) {
                    this.Columns.Add(names[i], types[i]);
                }
                // Only CAMERA_ID is the key, so CHANNEL_ID and EQUIPMENT_ID may repeat across
                // rows, and Rows.Find takes a camera id alone.
                this.PrimaryKey = new System.Data.DataColumn[] { this.Columns["CAMERA_ID"] };
            }

            /// <summary>
            /// Looked up by name on each call. The same applies to the two column accessors that
            /// follow.
            /// </summary>
            public System.Data.DataColumn CAMERA_IDColumn { get { return this.Columns["CAMERA_ID"]; } }
            /// <summary>
            /// The CHANNEL_ID column is exposed without any key or uniqueness, so lookups by
            /// channel must scan or filter the rows.
            /// </summary>
            public System.Data.DataColumn CHANNEL_IDColumn { get { return this.Columns["CHANNEL_ID"]; } }
            /// <summary>
            /// EQUIPMENT_ID column of the camera table. It is not linked to the equipment table's
            /// column of the same name.
            /// </summary>
            public System.Data.DataColumn EQUIPMENT_IDColumn { get { return this.Columns["EQUIPMENT_ID"]; } }
            /// <summary>
            /// Positional access. Indexes outside the row count throw from Rows, and the cast holds
            /// because rows come only from NewRowFromBuilder.
            /// </summary>
            public T_MCAMERARow this[int index] { get { return (T_MCAMERARow)this.Rows[index]; } }
            /// <summary>
            /// Returns a detached camera row with DBNull in every column; it joins the table only
            /// through AddT_MCAMERARow.
            /// </summary>
            public T_MCAMERARow NewT_MCAMERARow() { return (T_MCAMERARow)this.NewRow(); }
            /// <summary>
            /// Attaching is where CAMERA_ID is checked for duplicates or DBNull, which causes the
            /// add to be rejected.
            /// </summary>
            public void AddT_MCAMERARow(T_MCAMERARow row) { this.Rows.Add(row); }
            /// <summary>
            /// Makes NewRow and the table's loading paths create T_MCAMERARow instances, so the
            /// casts in the indexer and in NewT_MCAMERARow succeed.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new T_MCAMERARow(builder); }
            /// <summary>
            /// Row class reported to the base table for building typed row arrays.
            /// </summary>
            protected override System.Type GetRowType() { return typeof(T_MCAMERARow); }
            /// <summary>
            /// Keeps clones and copies of this table typed as T_MCAMERADataTable.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() { return new T_MCAMERADataTable(); }
        }

        /// <summary>
        /// Typed view over one camera row. Like the equipment row, every getter casts without a
        /// DBNull check.
        /// </summary>
        public class T_MCAMERARow : System.Data.DataRow {
            /// <summary>
            /// Internal so that rows come only from the table's factory.
            /// </summary>
            internal T_MCAMERARow(System.Data.DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Primary-key property. Changing it on an attached row is checked against the other
            /// rows' ids at once.
            /// </summary>
            public int CAMERA_ID { get { return (int)this["CAMERA_ID"]; } set { this["CAMERA_ID"] = value; } }
            public string CAMERA_NAME { get { return (string)this["CAMERA_NAME"]; } set { this["CAMERA_NAME"] = value; } }
            /// <summary>
            /// CHANNEL_ID and ENC_CHANNEL_ID are short, so a value outside -32768 to 32767 must be
            /// narrowed before it can be assigned.
            /// </summary>
            public short CHANNEL_ID { get { return (short)this["CHANNEL_ID"]; } set { this["CHANNEL_ID"] = value; } }
            public int EQUIPMENT_ID { get { return (int)this["EQUIPMENT_ID"]; } set { this["EQUIPMENT_ID"] = value; } }
            public string CATALOG_NAME { get { return (string)this["CATALOG_NAME"]; } set { this["CATALOG_NAME"] = value; } }
            public string DISP_CATALOG_NAME { get { return (string)this["DISP_CATALOG_NAME"]; } set { this["DISP_CATALOG_NAME"] = value; } }
            public short ENC_CHANNEL_ID { get { return (short)this["ENC_CHANNEL_ID"]; } set { this["ENC_CHANNEL_ID"] = value; } }
            public string VERSION_NO { get { return (string)this["VERSION_NO"]; } set { this["VERSION_NO"] = value; } }
            public string CAMERA_LOG_ID { get { return (string)this["CAMERA_LOG_ID"]; } set { this["CAMERA_LOG_ID"] = value; } }
            /// <summary>
            /// CAMERA_LOG_PASS is a plain string property. It stores and returns the text
            /// unchanged, with no conversion in the row class.
            /// </summary>
            public string CAMERA_LOG_PASS { get { return (string)this["CAMERA_LOG_PASS"]; } set { this["CAMERA_LOG_PASS"] = value; } }
            public string IP_ADDRESS { get { return (string)this["IP_ADDRESS"]; } set { this["IP_ADDRESS"] = value; } }
            public int HTTP_PORT_NO { get { return (int)this["HTTP_PORT_NO"]; } set { this["HTTP_PORT_NO"] = value; } }
            public int FTP_PORT_NO { get { return (int)this["FTP_PORT_NO"]; } set { this["FTP_PORT_NO"] = value; } }
            public byte GET_TARGET { get { return (byte)this["GET_TARGET"]; } set { this["GET_TARGET"] = value; } }
            public byte PAN_TILT_TYPE { get { return (byte)this["PAN_TILT_TYPE"]; } set { this["PAN_TILT_TYPE"] = value; } }
            public int TIME_ZONE { get { return (int)this["TIME_ZONE"]; } set { this["TIME_ZONE"] = value; } }
            public byte RESOLUTION_TYPE { get { return (byte)this["RESOLUTION_TYPE"]; } set { this["RESOLUTION_TYPE"] = value; } }
            /// <summary>
            /// FRAME_RATE is the only float column. Assigning a double needs an explicit cast,
            /// which may lose precision.
            /// </summary>
            public float FRAME_RATE { get { return (float)this["FRAME_RATE"]; } set { this["FRAME_RATE"] = value; } }
            public byte COMPRESS_TYPE { get { return (byte)this["COMPRESS_TYPE"]; } set { this["COMPRESS_TYPE"] = value; } }
            public int AUDIO_BIT_RATE { get { return (int)this["AUDIO_BIT_RATE"]; } set { this["AUDIO_BIT_RATE"] = value; } }
            public int AUDIO_INTERVAL { get { return (int)this["AUDIO_INTERVAL"]; } set { this["AUDIO_INTERVAL"] = value; } }
            public byte STREAM_TYPE { get { return (byte)this["STREAM_TYPE"]; } set { this["STREAM_TYPE"] = value; } }
            public byte INTERNET_MODE_TYPE { get { return (byte)this["INTERNET_MODE_TYPE"]; } set { this["INTERNET_MODE_TYPE"] = value; } }
            /// <summary>
            /// SSL here is a byte, unlike SSL_FLG in the equipment table, which is bool. Code
            /// copying between the tables has to convert.
            /// </summary>
            public byte SSL { get { return (byte)this["SSL"]; } set { this["SSL"] = value; } }
            public byte CIPHER { get { return (byte)this["CIPHER"]; } set { this["CIPHER"] = value; } }
            /// <summary>
            /// CIPHER_KEY is a plain string column read and written without transformation.
            /// </summary>
            public string CIPHER_KEY { get { return (string)this["CIPHER_KEY"]; } set { this["CIPHER_KEY"] = value; } }
            public byte AUTO_TRACKING { get { return (byte)this["AUTO_TRACKING"]; } set { this["AUTO_TRACKING"] = value; } }
            /// <summary>
            /// FOUR_STREAM_MODE is an int, matching the equipment table's column of the same name.
            /// </summary>
            public int FOUR_STREAM_MODE { get { return (int)this["FOUR_STREAM_MODE"]; } set { this["FOUR_STREAM_MODE"] = value; } }
            public string FOUR_STREAM_CHANNEL_NAME { get { return (string)this["FOUR_STREAM_CHANNEL_NAME"]; } set { this["FOUR_STREAM_CHANNEL_NAME"] = value; } }
            public byte MIKAMI { get { return (byte)this["MIKAMI"]; } set { this["MIKAMI"] = value; } }
            public int ALLOC_ID { get { return (int)this["ALLOC_ID"]; } set { this["ALLOC_ID"] = value; } }
            /// <summary>
            /// AUTHENTICATION is a byte, the same type as in the equipment table.
            /// </summary>
            public byte AUTHENTICATION { get { return (byte)this["AUTHENTICATION"]; } set { this["AUTHENTICATION"] = value; } }
            /// <summary>
            /// PCMOR_ENABLE_FLG is bool, and the two PCMOR learn values after it are ints.
            /// </summary>
            public bool PCMOR_ENABLE_FLG { get { return (bool)this["PCMOR_ENABLE_FLG"]; } set { this["PCMOR_ENABLE_FLG"] = value; } }
            public int PCMOR_INITIAL_LEARN { get { return (int)this["PCMOR_INITIAL_LEARN"]; } set { this["PCMOR_INITIAL_LEARN"] = value; } }
            public int PCMOR_NORMAL_LEARN { get { return (int)this["PCMOR_NORMAL_LEARN"]; } set { this["PCMOR_NORMAL_LEARN"] = value; } }
            public string BASE_CATALOG_NAME { get { return (string)this["BASE_CATALOG_NAME"]; } set { this["BASE_CATALOG_NAME"] = value; } }
            /// <summary>
            /// AI_PRIVACY_GUARD and AI_PRIVACY_GUARD_CH are int columns with no null helper, so
            /// they must be set before their getters are read.
            /// </summary>
            public int AI_PRIVACY_GUARD { get { return (int)this["AI_PRIVACY_GUARD"]; } set { this["AI_PRIVACY_GUARD"] = value; } }
            public int AI_PRIVACY_GUARD_CH { get { return (int)this["AI_PRIVACY_GUARD_CH"]; } set { this["AI_PRIVACY_GUARD_CH"] = value; } }
            /// <summary>
            /// Timestamps with no null helpers; a new row holds DBNull in both until they are set.
            /// </summary>
            public System.DateTime INS_DATETIME { get { return (System.DateTime)this["INS_DATETIME"]; } set { this["INS_DATETIME"] = value; } }
            public System.DateTime UPD_DATETIME { get { return (System.DateTime)this["UPD_DATETIME"]; } set { this["UPD_DATETIME"] = value; } }
            /// <summary>
            /// The only null check on camera rows. Reading FOUR_STREAM_CHANNEL_NAME while it holds
            /// DBNull throws InvalidCastException, so this check has to come first. No other camera
            /// column has such a helper, and this class has no Set...Null method.
            /// </summary>
            public bool IsFOUR_STREAM_CHANNEL_NAMENull() { return this.IsNull("FOUR_STREAM_CHANNEL_NAME"); }
        }
    }
}
