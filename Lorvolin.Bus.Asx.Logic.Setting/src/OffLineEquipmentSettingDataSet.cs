/*
 * Holds offline equipment settings and offline camera settings in memory as a typed ADO.NET
 * DataSet with two tables: one row per equipment and one row per camera. The DataSet constructor
 * creates both tables and adds them to Tables, so callers reach them either through the typed
 * properties or by position in Tables. Each row class turns a column value into a typed property
 * by unboxing the object that the DataRow indexer returns. So every property's cast must match its
 * column's DataType exactly, and a DBNull value makes the getter throw. Camera rows carry an int
 * EQUIPMENT_ID of the same type as the equipment rows' EQUIPMENT_ID.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting {

    /// <summary>
    /// オフライン機器・カメラ設定（T_MOFFLINE_EQUIPMENT, T_MOFFLINE_CAMERA）の型付き DataSet の残り
    /// （T_MOFFLINE_EQUIPMENT の列定義の本体は OffLineEquipmentSettingDataSet.Designer.cs/.2.Designer.cs）。
    /// </summary>
    public partial class OffLineEquipmentSettingDataSet : System.Data.DataSet {
        /// <summary>
        /// Assigned once in the constructor. The T_MOFFLINE_EQUIPMENT property returns this same
        /// instance on every call, so rows added through any reference to it all land in this
        /// DataSet.
        /// </summary>
        private T_MOFFLINE_EQUIPMENTDataTable tableT_MOFFLINE_EQUIPMENT;
        /// <summary>
        /// Assigned once in the constructor, alongside the equipment table. The camera table's own
        /// constructor has already built its forty columns and its primary key by the time this
        /// field holds it.
        /// </summary>
        private T_MOFFLINE_CAMERADataTable tableT_MOFFLINE_CAMERA;

        /// <summary>
        /// Builds both tables before adding either, then adds them in a fixed order: equipment
        /// first, camera second. So Tables[0] is T_MOFFLINE_EQUIPMENT and Tables[1] is
        /// T_MOFFLINE_CAMERA. Code that indexes Tables by position depends on this order. Each
        /// table's name is already set by its own constructor when it is added. Tables.Add throws
        /// DuplicateNameException if two tables share a name, so the two table names must stay
        /// distinct.
        /// </summary>
        public OffLineEquipmentSettingDataSet() {
            // DataSetName is the name ADO.NET writes as the root element when this set is saved
            // with WriteXml or WriteXmlSchema. Changing it changes the root element of that XML.
            this.DataSetName = "OffLineEquipmentSettingDataSet";
            // The equipment table's constructor sets its TableName and runs InitClass before
            // returning, so the table has its name by the time Tables.Add sees it.
            this.tableT_MOFFLINE_EQUIPMENT = new T_MOFFLINE_EQUIPMENTDataTable();
            // Constructing the camera table also runs its whole column loop and primary-key setup.
            // So a freshly built DataSet already has a keyed, empty camera table with no further
            // calls needed.
            this.tableT_MOFFLINE_CAMERA = new T_MOFFLINE_CAMERADataTable();
            // Tables.Add links the table to this DataSet, after which the table's DataSet property
            // points here. A DataTable can belong to only one DataSet, so passing this same
            // instance to another set's Tables.Add throws ArgumentException.
            this.Tables.Add(this.tableT_MOFFLINE_EQUIPMENT);
            // Added second, so it sits at index 1 of Tables and after the equipment table in any
            // XML written from the set.
            this.Tables.Add(this.tableT_MOFFLINE_CAMERA);
        }

        /// <summary>
        /// Read-only, with no setter, so the table object can't be replaced. Its rows and columns
        /// can still be changed through the returned reference, and those changes are seen by every
        /// other holder of it.
        /// </summary>
        public T_MOFFLINE_EQUIPMENTDataTable T_MOFFLINE_EQUIPMENT { get { return this.tableT_MOFFLINE_EQUIPMENT; } }

        /// <summary>
        /// Returns the camera table created in the constructor. It is not null once the constructor
        /// has finished, so callers need no null check.
        /// </summary>
        public T_MOFFLINE_CAMERADataTable T_MOFFLINE_CAMERA { get { return this.tableT_MOFFLINE_CAMERA; } }

        /// <summary>
        /// Signature for handlers of equipment row change notifications. The sender arrives as
        /// object, and the row and the kind of change come from the argument class below.
        /// </summary>
        public delegate void T_MOFFLINE_EQUIPMENTRowChangeEventHandler(object sender, T_MOFFLINE_EQUIPMENTRowChangeEvent e);

        /// <summary>
        /// Event argument that pairs one equipment row with the DataRowAction applied to it. Both
        /// values are fixed at construction and exposed without setters, so every handler sees
        /// exactly what the raiser passed in.
        /// </summary>
        public class T_MOFFLINE_EQUIPMENTRowChangeEvent : System.EventArgs {
            /// <summary>
            /// The row the change applies to, stored as given. A null row is kept as null because
            /// the constructor does no checking.
            /// </summary>
            private T_MOFFLINE_EQUIPMENTRow eventRow;
            /// <summary>
            /// Which kind of change happened, as a System.Data.DataRowAction value such as Add,
            /// Change or Delete.
            /// </summary>
            private System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and the action with no validation. Nothing here checks that the row
            /// belongs to a particular table or that the action fits the row's state.
            /// </summary>
            public T_MOFFLINE_EQUIPMENTRowChangeEvent(T_MOFFLINE_EQUIPMENTRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Returns the same row object that was passed in, not a copy. A handler that reads it
            /// later therefore sees the row's values at read time, not a snapshot taken when the
            /// event argument was built.
            /// </summary>
            public T_MOFFLINE_EQUIPMENTRow Row { get { return this.eventRow; } }

            /// <summary>
            /// Returns the action given to the constructor, unchanged.
            /// </summary>
            public System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        public partial class T_MOFFLINE_EQUIPMENTDataTable : System.Data.TypedTableBase<T_MOFFLINE_EQUIPMENTRow> {
            /// <summary>
            /// One DataColumn field per column of T_MOFFLINE_EQUIPMENT. The row class never looks
            /// these columns up by name; it goes through the XColumn properties, which return these
            /// fields. Each field must therefore hold the table's own column object before any row
            /// accessor runs. Otherwise the row indexer receives null and throws
            /// ArgumentNullException.
            /// </summary>
            private System.Data.DataColumn columnEQUIPMENT_ID;
            private System.Data.DataColumn columnCATALOG_NAME;
            private System.Data.DataColumn columnDISP_CATALOG_NAME;
            /// <summary>
            /// The row exposes VERSION_NO as a string, so the version is carried as text and never
            /// parsed into a number by this class.
            /// </summary>
            private System.Data.DataColumn columnVERSION_NO;
            private System.Data.DataColumn columnEQUIPMENT_NAME;
            private System.Data.DataColumn columnEQUIPMENT_TYPE;
            /// <summary>
            /// The address columns, IP_ADDRESS and MAC_ADDRESS below, are read as strings. This
            /// class does no format checking on them.
            /// </summary>
            private System.Data.DataColumn columnIP_ADDRESS;
            /// <summary>
            /// HTTP and FTP port numbers, each read as an int by the row class.
            /// </summary>
            private System.Data.DataColumn columnHTTP_PORT_NO;
            private System.Data.DataColumn columnFTP_PORT_NO;
            private System.Data.DataColumn columnMAC_ADDRESS;
            /// <summary>
            /// TIME_ZONE is read as int and TIME_ZONE_TYPE as byte, while TIME_ZONE_AREA further
            /// down is a string. The three are separate columns, and nothing in this class converts
            /// one into another.
            /// </summary>
            private System.Data.DataColumn columnTIME_ZONE;
            private System.Data.DataColumn columnTIME_ZONE_TYPE;
            /// <summary>
            /// Ten numbered pairs of ON and OFF date-times, numbered 1 to 10. Each pair shares its
            /// number, so SUMMER_ON_DATETIME3 goes with SUMMER_OFF_DATETIME3. Unlike most columns,
            /// each of these twenty has an IsNull check in the row class, because any slot can hold
            /// DBNull.
            /// </summary>
            private System.Data.DataColumn columnSUMMER_ON_DATETIME1;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME1;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME2;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME2;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME3;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME3;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME4;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME4;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME5;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME5;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME6;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME6;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME7;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME7;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME8;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME8;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME9;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME9;
            private System.Data.DataColumn columnSUMMER_ON_DATETIME10;
            private System.Data.DataColumn columnSUMMER_OFF_DATETIME10;
            /// <summary>
            /// Three flags that the row class reads as bool. They have no IsNull check, so a DBNull
            /// value here makes the getter throw InvalidCastException.
            /// </summary>
            private System.Data.DataColumn columnUSE_HTTP_FLG;
            private System.Data.DataColumn columnUSE_FTP_FLG;
            private System.Data.DataColumn columnSSL_FLG;
            /// <summary>
            /// Insert and update timestamps, read as System.DateTime. They are not filled
            /// automatically by anything in this class.
            /// </summary>
            private System.Data.DataColumn columnINS_DATETIME;
            private System.Data.DataColumn columnUPD_DATETIME;
            /// <summary>
            /// LIVE_RESOLUTION_SCREEN1 and LIVE_RESOLUTION_SCREEN4 are read as byte by the row
            /// class.
            /// </summary>
            private System.Data.DataColumn columnLIVE_RESOLUTION_SCREEN1;
            private System.Data.DataColumn columnLIVE_RESOLUTION_SCREEN4;
            /// <summary>
            /// First of 32 per-terminal columns, TERMINAL1 to TERMINAL32, each typed long by the
            /// row class. Only the terminal number in the name tells them apart. So the 32 fields,
            /// the 32 XColumn properties and the row's getters, IsNull and SetNull methods must
            /// stay aligned by that number.
            /// </summary>
            private System.Data.DataColumn columnTERMINAL1_CAM1_64;
            private System.Data.DataColumn columnTERMINAL2_CAM1_64;
            private System.Data.DataColumn columnTERMINAL3_CAM1_64;
            private System.Data.DataColumn columnTERMINAL4_CAM1_64;
            private System.Data.DataColumn columnTERMINAL5_CAM1_64;
            private System.Data.DataColumn columnTERMINAL6_CAM1_64;
            private System.Data.DataColumn columnTERMINAL7_CAM1_64;
            private System.Data.DataColumn columnTERMINAL8_CAM1_64;
            private System.Data.DataColumn columnTERMINAL9_CAM1_64;
            private System.Data.DataColumn columnTERMINAL10_CAM1_64;
            private System.Data.DataColumn columnTERMINAL11_CAM1_64;
            private System.Data.DataColumn columnTERMINAL12_CAM1_64;
            private System.Data.DataColumn columnTERMINAL13_CAM1_64;
            private System.Data.DataColumn columnTERMINAL14_CAM1_64;
            private System.Data.DataColumn columnTERMINAL15_CAM1_64;
            private System.Data.DataColumn columnTERMINAL16_CAM1_64;
            private System.Data.DataColumn columnTERMINAL17_CAM1_64;
            private System.Data.DataColumn columnTERMINAL18_CAM1_64;
            private System.Data.DataColumn columnTERMINAL19_CAM1_64;
            private System.Data.DataColumn columnTERMINAL20_CAM1_64;
            private System.Data.DataColumn columnTERMINAL21_CAM1_64;
            private System.Data.DataColumn columnTERMINAL22_CAM1_64;
            private System.Data.DataColumn columnTERMINAL23_CAM1_64;
            private System.Data.DataColumn columnTERMINAL24_CAM1_64;
            private System.Data.DataColumn columnTERMINAL25_CAM1_64;
            private System.Data.DataColumn columnTERMINAL26_CAM1_64;
            private System.Data.DataColumn columnTERMINAL27_CAM1_64;
            private System.Data.DataColumn columnTERMINAL28_CAM1_64;
            private System.Data.DataColumn columnTERMINAL29_CAM1_64;
            private System.Data.DataColumn columnTERMINAL30_CAM1_64;
            private System.Data.DataColumn columnTERMINAL31_CAM1_64;
            private System.Data.DataColumn columnTERMINAL32_CAM1_64;
            /// <summary>
            /// Second set of 32 per-terminal long columns, named by the CAM65_128 range and
            /// parallel to the CAM1_64 set above. Terminal N has one column in each set; for
            /// example, terminal 5 uses TERMINAL5_CAM1_64 and TERMINAL5_CAM65_128.
            /// </summary>
            private System.Data.DataColumn columnTERMINAL1_CAM65_128;
            private System.Data.DataColumn columnTERMINAL2_CAM65_128;
            private System.Data.DataColumn columnTERMINAL3_CAM65_128;
            private System.Data.DataColumn columnTERMINAL4_CAM65_128;
            private System.Data.DataColumn columnTERMINAL5_CAM65_128;
            private System.Data.DataColumn columnTERMINAL6_CAM65_128;
            private System.Data.DataColumn columnTERMINAL7_CAM65_128;
            private System.Data.DataColumn columnTERMINAL8_CAM65_128;
            private System.Data.DataColumn columnTERMINAL9_CAM65_128;
            private System.Data.DataColumn columnTERMINAL10_CAM65_128;
            private System.Data.DataColumn columnTERMINAL11_CAM65_128;
            private System.Data.DataColumn columnTERMINAL12_CAM65_128;
            private System.Data.DataColumn columnTERMINAL13_CAM65_128;
            private System.Data.DataColumn columnTERMINAL14_CAM65_128;
            private System.Data.DataColumn columnTERMINAL15_CAM65_128;
            private System.Data.DataColumn columnTERMINAL16_CAM65_128;
            private System.Data.DataColumn columnTERMINAL17_CAM65_128;
            private System.Data.DataColumn columnTERMINAL18_CAM65_128;
            private System.Data.DataColumn columnTERMINAL19_CAM65_128;
            private System.Data.DataColumn columnTERMINAL20_CAM65_128;
            private System.Data.DataColumn columnTERMINAL21_CAM65_128;
            private System.Data.DataColumn columnTERMINAL22_CAM65_128;
            private System.Data.DataColumn columnTERMINAL23_CAM65_128;
            private System.Data.DataColumn columnTERMINAL24_CAM65_128;
            private System.Data.DataColumn columnTERMINAL25_CAM65_128;
            private System.Data.DataColumn columnTERMINAL26_CAM65_128;
            private System.Data.DataColumn columnTERMINAL27_CAM65_128;
            private System.Data.DataColumn columnTERMINAL28_CAM65_128;
            private System.Data.DataColumn columnTERMINAL29_CAM65_128;
            private System.Data.DataColumn columnTERMINAL30_CAM65_128;
            private System.Data.DataColumn columnTERMINAL31_CAM65_128;
            private System.Data.DataColumn columnTERMINAL32_CAM65_128;
            /// <summary>
            /// Login id and password columns for the equipment. The row class reads and writes both
            /// as plain strings, with no transformation.
            /// </summary>
            private System.Data.DataColumn columnEQUIPMENT_LOGIN_ID;
            private System.Data.DataColumn columnEQUIPMENT_LOGIN_PASS;
            /// <summary>
            /// AUTO_TRACKING is read as byte and FOUR_STREAM_MODE as int. These are the same types
            /// the camera table gives its columns of the same names, so values move between the two
            /// rows without conversion.
            /// </summary>
            private System.Data.DataColumn columnAUTO_TRACKING;
            private System.Data.DataColumn columnFOUR_STREAM_MODE;
            private System.Data.DataColumn columnTIME_ZONE_AREA;
            /// <summary>
            /// TIME_SYNC is read as bool and FAILOVER_MODE as int.
            /// </summary>
            private System.Data.DataColumn columnTIME_SYNC;
            private System.Data.DataColumn columnFAILOVER_MODE;
            /// <summary>
            /// AUTHENTICATION is a byte here and in the camera table, and BASE_CATALOG_NAME is a
            /// string in both.
            /// </summary>
            private System.Data.DataColumn columnAUTHENTICATION;
            private System.Data.DataColumn columnBASE_CATALOG_NAME;

            /// <summary>
            /// Names the table, then calls InitClass. The name is what
            /// DataSet.Tables["T_MOFFLINE_EQUIPMENT"] lookups match, and it is the element name
            /// used when the set writes XML.
            /// </summary>
            public T_MOFFLINE_EQUIPMENTDataTable() {
                this.TableName = "T_MOFFLINE_EQUIPMENT";
                this.InitClass();
            }

            /// <summary>
            /// The Column properties return the cached fields directly, with no name lookup. That
            /// is why the equipment row accessors index by DataColumn, where the camera row indexes
            /// by string. Each property returns the same DataColumn instance on every call.
            /// </summary>
            public System.Data.DataColumn EQUIPMENT_IDColumn { get { return this.columnEQUIPMENT_ID; } }
            public System.Data.DataColumn CATALOG_NAMEColumn { get { return this.columnCATALOG_NAME; } }
            public System.Data.DataColumn DISP_CATALOG_NAMEColumn { get { return this.columnDISP_CATALOG_NAME; } }
            public System.Data.DataColumn VERSION_NOColumn { get { return this.columnVERSION_NO; } }
            public System.Data.DataColumn EQUIPMENT_NAMEColumn { get { return this.columnEQUIPMENT_NAME; } }
            public System.Data.DataColumn EQUIPMENT_TYPEColumn { get { return this.columnEQUIPMENT_TYPE; } }
            public System.Data.DataColumn IP_ADDRESSColumn { get { return this.columnIP_ADDRESS; } }
            public System.Data.DataColumn HTTP_PORT_NOColumn { get { return this.columnHTTP_PORT_NO; } }
            public System.Data.DataColumn FTP_PORT_NOColumn { get { return this.columnFTP_PORT_NO; } }
            public System.Data.DataColumn MAC_ADDRESSColumn { get { return this.columnMAC_ADDRESS; } }
            public System.Data.DataColumn TIME_ZONEColumn { get { return this.columnTIME_ZONE; } }
            public System.Data.DataColumn TIME_ZONE_TYPEColumn { get { return this.columnTIME_ZONE_TYPE; } }
            /// <summary>
            /// The SUMMER properties follow the same ON-then-OFF order as the fields, slot 1
            /// through slot 10.
            /// </summary>
            public System.Data.DataColumn SUMMER_ON_DATETIME1Column { get { return this.columnSUMMER_ON_DATETIME1; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME1Column { get { return this.columnSUMMER_OFF_DATETIME1; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME2Column { get { return this.columnSUMMER_ON_DATETIME2; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME2Column { get { return this.columnSUMMER_OFF_DATETIME2; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME3Column { get { return this.columnSUMMER_ON_DATETIME3; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME3Column { get { return this.columnSUMMER_OFF_DATETIME3; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME4Column { get { return this.columnSUMMER_ON_DATETIME4; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME4Column { get { return this.columnSUMMER_OFF_DATETIME4; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME5Column { get { return this.columnSUMMER_ON_DATETIME5; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME5Column { get { return this.columnSUMMER_OFF_DATETIME5; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME6Column { get { return this.columnSUMMER_ON_DATETIME6; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME6Column { get { return this.columnSUMMER_OFF_DATETIME6; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME7Column { get { return this.columnSUMMER_ON_DATETIME7; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME7Column { get { return this.columnSUMMER_OFF_DATETIME7; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME8Column { get { return this.columnSUMMER_ON_DATETIME8; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME8Column { get { return this.columnSUMMER_OFF_DATETIME8; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME9Column { get { return this.columnSUMMER_ON_DATETIME9; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME9Column { get { return this.columnSUMMER_OFF_DATETIME9; } }
            public System.Data.DataColumn SUMMER_ON_DATETIME10Column { get { return this.columnSUMMER_ON_DATETIME10; } }
            public System.Data.DataColumn SUMMER_OFF_DATETIME10Column { get { return this.columnSUMMER_OFF_DATETIME10; } }
            /// <summary>
            /// Flag and timestamp columns, each used by the row accessor of the same name.
            /// </summary>
            public System.Data.DataColumn USE_HTTP_FLGColumn { get { return this.columnUSE_HTTP_FLG; } }
            public System.Data.DataColumn USE_FTP_FLGColumn { get { return this.columnUSE_FTP_FLG; } }
            public System.Data.DataColumn SSL_FLGColumn { get { return this.columnSSL_FLG; } }
            public System.Data.DataColumn INS_DATETIMEColumn { get { return this.columnINS_DATETIME; } }
            public System.Data.DataColumn UPD_DATETIMEColumn { get { return this.columnUPD_DATETIME; } }
            /// <summary>
            /// Resolution columns, read as byte by the matching row properties.
            /// </summary>
            public System.Data.DataColumn LIVE_RESOLUTION_SCREEN1Column { get { return this.columnLIVE_RESOLUTION_SCREEN1; } }
            public System.Data.DataColumn LIVE_RESOLUTION_SCREEN4Column { get { return this.columnLIVE_RESOLUTION_SCREEN4; } }
            /// <summary>
            /// Terminal column properties: 1 to 32 for CAM1_64, then 1 to 32 for CAM65_128. Each is
            /// used by the matching long property and by the IsNull and SetNull methods in the row
            /// class.
            /// </summary>
            public System.Data.DataColumn TERMINAL1_CAM1_64Column { get { return this.columnTERMINAL1_CAM1_64; } }
            public System.Data.DataColumn TERMINAL2_CAM1_64Column { get { return this.columnTERMINAL2_CAM1_64; } }
            public System.Data.DataColumn TERMINAL3_CAM1_64Column { get { return this.columnTERMINAL3_CAM1_64; } }
            public System.Data.DataColumn TERMINAL4_CAM1_64Column { get { return this.columnTERMINAL4_CAM1_64; } }
            public System.Data.DataColumn TERMINAL5_CAM1_64Column { get { return this.columnTERMINAL5_CAM1_64; } }
            public System.Data.DataColumn TERMINAL6_CAM1_64Column { get { return this.columnTERMINAL6_CAM1_64; } }
            public System.Data.DataColumn TERMINAL7_CAM1_64Column { get { return this.columnTERMINAL7_CAM1_64; } }
            public System.Data.DataColumn TERMINAL8_CAM1_64Column { get { return this.columnTERMINAL8_CAM1_64; } }
            public System.Data.DataColumn TERMINAL9_CAM1_64Column { get { return this.columnTERMINAL9_CAM1_64; } }
            public System.Data.DataColumn TERMINAL10_CAM1_64Column { get { return this.columnTERMINAL10_CAM1_64; } }
            public System.Data.DataColumn TERMINAL11_CAM1_64Column { get { return this.columnTERMINAL11_CAM1_64; } }
            public System.Data.DataColumn TERMINAL12_CAM1_64Column { get { return this.columnTERMINAL12_CAM1_64; } }
            public System.Data.DataColumn TERMINAL13_CAM1_64Column { get { return this.columnTERMINAL13_CAM1_64; } }
            public System.Data.DataColumn TERMINAL14_CAM1_64Column { get { return this.columnTERMINAL14_CAM1_64; } }
            public System.Data.DataColumn TERMINAL15_CAM1_64Column { get { return this.columnTERMINAL15_CAM1_64; } }
            public System.Data.DataColumn TERMINAL16_CAM1_64Column { get { return this.columnTERMINAL16_CAM1_64; } }
            public System.Data.DataColumn TERMINAL17_CAM1_64Column { get { return this.columnTERMINAL17_CAM1_64; } }
            public System.Data.DataColumn TERMINAL18_CAM1_64Column { get { return this.columnTERMINAL18_CAM1_64; } }
            public System.Data.DataColumn TERMINAL19_CAM1_64Column { get { return this.columnTERMINAL19_CAM1_64; } }
            public System.Data.DataColumn TERMINAL20_CAM1_64Column { get { return this.columnTERMINAL20_CAM1_64; } }
            public System.Data.DataColumn TERMINAL21_CAM1_64Column { get { return this.columnTERMINAL21_CAM1_64; } }
            public System.Data.DataColumn TERMINAL22_CAM1_64Column { get { return this.columnTERMINAL22_CAM1_64; } }
            public System.Data.DataColumn TERMINAL23_CAM1_64Column { get { return this.columnTERMINAL23_CAM1_64; } }
            public System.Data.DataColumn TERMINAL24_CAM1_64Column { get { return this.columnTERMINAL24_CAM1_64; } }
            public System.Data.DataColumn TERMINAL25_CAM1_64Column { get { return this.columnTERMINAL25_CAM1_64; } }
            public System.Data.DataColumn TERMINAL26_CAM1_64Column { get { return this.columnTERMINAL26_CAM1_64; } }
            public System.Data.DataColumn TERMINAL27_CAM1_64Column { get { return this.columnTERMINAL27_CAM1_64; } }
            public System.Data.DataColumn TERMINAL28_CAM1_64Column { get { return this.columnTERMINAL28_CAM1_64; } }
            public System.Data.DataColumn TERMINAL29_CAM1_64Column { get { return this.columnTERMINAL29_CAM1_64; } }
            public System.Data.DataColumn TERMINAL30_CAM1_64Column { get { return this.columnTERMINAL30_CAM1_64; } }
            public System.Data.DataColumn TERMINAL31_CAM1_64Column { get { return this.columnTERMINAL31_CAM1_64; } }
            public System.Data.DataColumn TERMINAL32_CAM1_64Column { get { return this.columnTERMINAL32_CAM1_64; } }
            /// <summary>
            /// CAM65_128 properties, in the same terminal order as the CAM1_64 block above.
            /// </summary>
            public System.Data.DataColumn TERMINAL1_CAM65_128Column { get { return this.columnTERMINAL1_CAM65_128; } }
            public System.Data.DataColumn TERMINAL2_CAM65_128Column { get { return this.columnTERMINAL2_CAM65_128; } }
            public System.Data.DataColumn TERMINAL3_CAM65_128Column { get { return this.columnTERMINAL3_CAM65_128; } }
            public System.Data.DataColumn TERMINAL4_CAM65_128Column { get { return this.columnTERMINAL4_CAM65_128; } }
            public System.Data.DataColumn TERMINAL5_CAM65_128Column { get { return this.columnTERMINAL5_CAM65_128; } }
            public System.Data.DataColumn TERMINAL6_CAM65_128Column { get { return this.columnTERMINAL6_CAM65_128; } }
            public System.Data.DataColumn TERMINAL7_CAM65_128Column { get { return this.columnTERMINAL7_CAM65_128; } }
            public System.Data.DataColumn TERMINAL8_CAM65_128Column { get { return this.columnTERMINAL8_CAM65_128; } }
            public System.Data.DataColumn TERMINAL9_CAM65_128Column { get { return this.columnTERMINAL9_CAM65_128; } }
            public System.Data.DataColumn TERMINAL10_CAM65_128Column { get { return this.columnTERMINAL10_CAM65_128; } }
            public System.Data.DataColumn TERMINAL11_CAM65_128Column { get { return this.columnTERMINAL11_CAM65_128; } }
            public System.Data.DataColumn TERMINAL12_CAM65_128Column { get { return this.columnTERMINAL12_CAM65_128; } }
            public System.Data.DataColumn TERMINAL13_CAM65_128Column { get { return this.columnTERMINAL13_CAM65_128; } }
            public System.Data.DataColumn TERMINAL14_CAM65_128Column { get { return this.columnTERMINAL14_CAM65_128; } }
            public System.Data.DataColumn TERMINAL15_CAM65_128Column { get { return this.columnTERMINAL15_CAM65_128; } }
            public System.Data.DataColumn TERMINAL16_CAM65_128Column { get { return this.columnTERMINAL16_CAM65_128; } }
            public System.Data.DataColumn TERMINAL17_CAM65_128Column { get { return this.columnTERMINAL17_CAM65_128; } }
            public System.Data.DataColumn TERMINAL18_CAM65_128Column { get { return this.columnTERMINAL18_CAM65_128; } }
            public System.Data.DataColumn TERMINAL19_CAM65_128Column { get { return this.columnTERMINAL19_CAM65_128; } }
            public System.Data.DataColumn TERMINAL20_CAM65_128Column { get { return this.columnTERMINAL20_CAM65_128; } }
            public System.Data.DataColumn TERMINAL21_CAM65_128Column { get { return this.columnTERMINAL21_CAM65_128; } }
            public System.Data.DataColumn TERMINAL22_CAM65_128Column { get { return this.columnTERMINAL22_CAM65_128; } }
            public System.Data.DataColumn TERMINAL23_CAM65_128Column { get { return this.columnTERMINAL23_CAM65_128; } }
            public System.Data.DataColumn TERMINAL24_CAM65_128Column { get { return this.columnTERMINAL24_CAM65_128; } }
            public System.Data.DataColumn TERMINAL25_CAM65_128Column { get { return this.columnTERMINAL25_CAM65_128; } }
            public System.Data.DataColumn TERMINAL26_CAM65_128Column { get { return this.columnTERMINAL26_CAM65_128; } }
            public System.Data.DataColumn TERMINAL27_CAM65_128Column { get { return this.columnTERMINAL27_CAM65_128; } }
            public System.Data.DataColumn TERMINAL28_CAM65_128Column { get { return this.columnTERMINAL28_CAM65_128; } }
            public System.Data.DataColumn TERMINAL29_CAM65_128Column { get { return this.columnTERMINAL29_CAM65_128; } }
            public System.Data.DataColumn TERMINAL30_CAM65_128Column { get { return this.columnTERMINAL30_CAM65_128; } }
            public System.Data.DataColumn TERMINAL31_CAM65_128Column { get { return this.columnTERMINAL31_CAM65_128; } }
            public System.Data.DataColumn TERMINAL32_CAM65_128Column { get { return this.columnTERMINAL32_CAM65_128; } }
            /// <summary>
            /// The last properties cover the login, mode, time and authentication columns. Each one
            /// serves the row accessor of the same name.
            /// </summary>
            public System.Data.DataColumn EQUIPMENT_LOGIN_IDColumn { get { return this.columnEQUIPMENT_LOGIN_ID; } }
            public System.Data.DataColumn EQUIPMENT_LOGIN_PASSColumn { get { return this.columnEQUIPMENT_LOGIN_PASS; } }
            public System.Data.DataColumn AUTO_TRACKINGColumn { get { return this.columnAUTO_TRACKING; } }
            public System.Data.DataColumn FOUR_STREAM_MODEColumn { get { return this.columnFOUR_STREAM_MODE; } }
            public System.Data.DataColumn TIME_ZONE_AREAColumn { get { return this.columnTIME_ZONE_AREA; } }
            public System.Data.DataColumn TIME_SYNCColumn { get { return this.columnTIME_SYNC; } }
            public System.Data.DataColumn FAILOVER_MODEColumn { get { return this.columnFAILOVER_MODE; } }
            public System.Data.DataColumn AUTHENTICATIONColumn { get { return this.columnAUTHENTICATION; } }

        }

        public partial class T_MOFFLINE_EQUIPMENTRow : System.Data.DataRow {
            /// <summary>
            /// Cached reference to the owning table in its typed form. Each accessor can then reach
            /// the column properties without casting Table again on every read or write.
            /// </summary>
            private T_MOFFLINE_EQUIPMENTDataTable tableT_MOFFLINE_EQUIPMENT;

            /// <summary>
            /// Internal, so rows come from a DataRowBuilder. That builder is only handed out by the
            /// DataTable when it creates a new row, because DataRowBuilder has no public
            /// constructor.
            /// </summary>
            internal T_MOFFLINE_EQUIPMENTRow(System.Data.DataRowBuilder rb) : base(rb) {
                // base(rb) has already tied the row to its table, so Table is set at this point.
                // The cast throws InvalidCastException if the builder came from a table of another
                // type. Every accessor below therefore works against T_MOFFLINE_EQUIPMENTDataTable
                // columns.
                this.tableT_MOFFLINE_EQUIPMENT = (T_MOFFLINE_EQUIPMENTDataTable)this.Table;
            }

            /// <summary>
            /// Every property uses this pattern. The getter reads the row indexer with the table's
            /// DataColumn and unboxes the object to the property type, and the setter writes back
            /// through the same indexer. The indexer returns the proposed value during BeginEdit
            /// and the current value otherwise. It throws DeletedRowInaccessibleException on a
            /// deleted row. Each set raises the table's ColumnChanging and ColumnChanged events.
            /// </summary>
            public int EQUIPMENT_ID { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_IDColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_IDColumn] = value; } }
            /// <summary>
            /// String getters also throw on DBNull: casting DBNull.Value with (string) raises
            /// InvalidCastException instead of returning null. A null stored value can't be read
            /// through these properties.
            /// </summary>
            public string CATALOG_NAME { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.CATALOG_NAMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.CATALOG_NAMEColumn] = value; } }
            public string DISP_CATALOG_NAME { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.DISP_CATALOG_NAMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.DISP_CATALOG_NAMEColumn] = value; } }
            /// <summary>
            /// VERSION_NO comes back as the exact stored text. Two versions are equal here only if
            /// their strings are equal.
            /// </summary>
            public string VERSION_NO { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.VERSION_NOColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.VERSION_NOColumn] = value; } }
            public string EQUIPMENT_NAME { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_NAMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_NAMEColumn] = value; } }
            /// <summary>
            /// Unboxing needs the exact stored type, so this (byte) cast only works if the column's
            /// DataType is System.Byte. For example, a stored 2 boxed as Int32 would throw
            /// InvalidCastException here even though 2 fits in a byte. The column definitions and
            /// these casts must agree type for type.
            /// </summary>
            public byte EQUIPMENT_TYPE { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_TYPEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_TYPEColumn] = value; } }
            /// <summary>
            /// Any string the setter receives is stored as given. No address parsing or normalising
            /// happens in the row.
            /// </summary>
            public string IP_ADDRESS { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.IP_ADDRESSColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.IP_ADDRESSColumn] = value; } }
            /// <summary>
            /// Port numbers are plain int. The setter doesn't limit them to a port range, so a
            /// value such as 70000 passes through this property unchanged.
            /// </summary>
            public int HTTP_PORT_NO { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.HTTP_PORT_NOColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.HTTP_PORT_NOColumn] = value; } }
            public int FTP_PORT_NO { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.FTP_PORT_NOColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.FTP_PORT_NOColumn] = value; } }
            /// <summary>
            /// The MAC address is stored as text in whatever form the caller supplies.
            /// </summary>
            public string MAC_ADDRESS { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.MAC_ADDRESSColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.MAC_ADDRESSColumn] = value; } }
            /// <summary>
            /// TIME_ZONE is read as int and returned exactly as stored. This class applies no
            /// offset or conversion.
            /// </summary>
            public int TIME_ZONE { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONEColumn] = value; } }
            public byte TIME_ZONE_TYPE { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONE_TYPEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONE_TYPEColumn] = value; } }
            /// <summary>
            /// Date-time getters throw InvalidCastException when the slot is DBNull, so
            /// IsSUMMER_ON_DATETIME1Null must be checked first. The same holds for every numbered
            /// ON and OFF slot below.
            /// </summary>
            public System.DateTime SUMMER_ON_DATETIME1 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME1Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME1Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME1 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME1Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME1Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME2 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME2Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME2Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME2 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME2Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME2Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME3 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME3Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME3Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME3 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME3Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME3Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME4 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME4Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME4Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME4 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME4Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME4Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME5 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME5Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME5Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME5 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME5Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME5Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME6 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME6Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME6Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME6 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME6Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME6Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME7 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME7Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME7Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME7 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME7Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME7Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME8 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME8Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME8Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME8 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME8Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME8Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME9 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME9Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME9Column] = value; } }
            public System.DateTime SUMMER_OFF_DATETIME9 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME9Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME9Column] = value; } }
            public System.DateTime SUMMER_ON_DATETIME10 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME10Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME10Column] = value; } }
            /// <summary>
            /// SUMMER_OFF_DATETIME10 closes the tenth pair; there is no eleventh slot in this row.
            /// </summary>
            public System.DateTime SUMMER_OFF_DATETIME10 { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME10Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME10Column] = value; } }
            /// <summary>
            /// Boolean flags are unboxed as bool. A 0 or 1 stored as another numeric type would
            /// fail the cast, so the column must be typed Boolean.
            /// </summary>
            public bool USE_HTTP_FLG { get { return (bool)this[this.tableT_MOFFLINE_EQUIPMENT.USE_HTTP_FLGColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.USE_HTTP_FLGColumn] = value; } }
            public bool USE_FTP_FLG { get { return (bool)this[this.tableT_MOFFLINE_EQUIPMENT.USE_FTP_FLGColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.USE_FTP_FLGColumn] = value; } }
            public bool SSL_FLG { get { return (bool)this[this.tableT_MOFFLINE_EQUIPMENT.SSL_FLGColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.SSL_FLGColumn] = value; } }
            /// <summary>
            /// Insert and update times are written exactly as the caller passes them. Neither
            /// setter stamps the current time itself.
            /// </summary>
            public System.DateTime INS_DATETIME { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.INS_DATETIMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.INS_DATETIMEColumn] = value; } }
            public System.DateTime UPD_DATETIME { get { return (System.DateTime)this[this.tableT_MOFFLINE_EQUIPMENT.UPD_DATETIMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.UPD_DATETIMEColumn] = value; } }
            /// <summary>
            /// Resolution values are bytes, so callers holding an int must cast it. In unchecked C#
            /// that cast truncates: (byte)300 becomes 44 before it ever reaches the setter.
            /// </summary>
            public byte LIVE_RESOLUTION_SCREEN1 { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.LIVE_RESOLUTION_SCREEN1Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.LIVE_RESOLUTION_SCREEN1Column] = value; } }
            public byte LIVE_RESOLUTION_SCREEN4 { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.LIVE_RESOLUTION_SCREEN4Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.LIVE_RESOLUTION_SCREEN4Column] = value; } }
            /// <summary>
            /// Each terminal column is a 64-bit long. These are among the few columns with both
            /// IsNull and SetNull methods, so a terminal column can be cleared to DBNull and tested
            /// for it. Reading the property while the column is DBNull still throws
            /// InvalidCastException.
            /// </summary>
            public long TERMINAL1_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM1_64Column] = value; } }
            public long TERMINAL2_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM1_64Column] = value; } }
            public long TERMINAL3_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM1_64Column] = value; } }
            public long TERMINAL4_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM1_64Column] = value; } }
            public long TERMINAL5_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM1_64Column] = value; } }
            public long TERMINAL6_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM1_64Column] = value; } }
            public long TERMINAL7_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM1_64Column] = value; } }
            public long TERMINAL8_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM1_64Column] = value; } }
            public long TERMINAL9_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM1_64Column] = value; } }
            public long TERMINAL10_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM1_64Column] = value; } }
            public long TERMINAL11_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM1_64Column] = value; } }
            public long TERMINAL12_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM1_64Column] = value; } }
            public long TERMINAL13_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM1_64Column] = value; } }
            public long TERMINAL14_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM1_64Column] = value; } }
            public long TERMINAL15_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM1_64Column] = value; } }
            public long TERMINAL16_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM1_64Column] = value; } }
            public long TERMINAL17_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM1_64Column] = value; } }
            public long TERMINAL18_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM1_64Column] = value; } }
            public long TERMINAL19_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM1_64Column] = value; } }
            public long TERMINAL20_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM1_64Column] = value; } }
            public long TERMINAL21_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM1_64Column] = value; } }
            public long TERMINAL22_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM1_64Column] = value; } }
            public long TERMINAL23_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM1_64Column] = value; } }
            public long TERMINAL24_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM1_64Column] = value; } }
            public long TERMINAL25_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM1_64Column] = value; } }
            public long TERMINAL26_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM1_64Column] = value; } }
            public long TERMINAL27_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM1_64Column] = value; } }
            public long TERMINAL28_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM1_64Column] = value; } }
            public long TERMINAL29_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM1_64Column] = value; } }
            public long TERMINAL30_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM1_64Column] = value; } }
            public long TERMINAL31_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM1_64Column] = value; } }
            public long TERMINAL32_CAM1_64 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM1_64Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM1_64Column] = value; } }
            /// <summary>
            /// The CAM65_128 terminal properties mirror the CAM1_64 ones, with the same long type
            /// and the same null handling.
            /// </summary>
            public long TERMINAL1_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM65_128Column] = value; } }
            public long TERMINAL2_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM65_128Column] = value; } }
            public long TERMINAL3_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM65_128Column] = value; } }
            public long TERMINAL4_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM65_128Column] = value; } }
            public long TERMINAL5_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM65_128Column] = value; } }
            public long TERMINAL6_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM65_128Column] = value; } }
            public long TERMINAL7_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM65_128Column] = value; } }
            public long TERMINAL8_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM65_128Column] = value; } }
            public long TERMINAL9_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM65_128Column] = value; } }
            public long TERMINAL10_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM65_128Column] = value; } }
            public long TERMINAL11_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM65_128Column] = value; } }
            public long TERMINAL12_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM65_128Column] = value; } }
            public long TERMINAL13_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM65_128Column] = value; } }
            public long TERMINAL14_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM65_128Column] = value; } }
            public long TERMINAL15_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM65_128Column] = value; } }
            public long TERMINAL16_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM65_128Column] = value; } }
            public long TERMINAL17_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM65_128Column] = value; } }
            public long TERMINAL18_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM65_128Column] = value; } }
            public long TERMINAL19_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM65_128Column] = value; } }
            public long TERMINAL20_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM65_128Column] = value; } }
            public long TERMINAL21_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM65_128Column] = value; } }
            public long TERMINAL22_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM65_128Column] = value; } }
            public long TERMINAL23_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM65_128Column] = value; } }
            public long TERMINAL24_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM65_128Column] = value; } }
            public long TERMINAL25_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM65_128Column] = value; } }
            public long TERMINAL26_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM65_128Column] = value; } }
            public long TERMINAL27_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM65_128Column] = value; } }
            public long TERMINAL28_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM65_128Column] = value; } }
            public long TERMINAL29_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM65_128Column] = value; } }
            public long TERMINAL30_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM65_128Column] = value; } }
            public long TERMINAL31_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM65_128Column] = value; } }
            public long TERMINAL32_CAM65_128 { get { return (long)this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM65_128Column]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM65_128Column] = value; } }
            /// <summary>
            /// Login id read and written as a string, unchanged.
            /// </summary>
            public string EQUIPMENT_LOGIN_ID { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_LOGIN_IDColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_LOGIN_IDColumn] = value; } }
            /// <summary>
            /// Exposed like any other string column: the getter returns the stored text and the
            /// setter stores what it is given.
            /// </summary>
            public string EQUIPMENT_LOGIN_PASS { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_LOGIN_PASSColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.EQUIPMENT_LOGIN_PASSColumn] = value; } }
            /// <summary>
            /// AUTO_TRACKING is a byte, so it holds 0 to 255.
            /// </summary>
            public byte AUTO_TRACKING { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.AUTO_TRACKINGColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.AUTO_TRACKINGColumn] = value; } }
            /// <summary>
            /// FOUR_STREAM_MODE is an int here and in the camera row, so values copied between the
            /// two rows need no conversion.
            /// </summary>
            public int FOUR_STREAM_MODE { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.FOUR_STREAM_MODEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.FOUR_STREAM_MODEColumn] = value; } }
            /// <summary>
            /// TIME_ZONE_AREA is text, kept apart from the numeric TIME_ZONE and TIME_ZONE_TYPE.
            /// </summary>
            public string TIME_ZONE_AREA { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONE_AREAColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TIME_ZONE_AREAColumn] = value; } }
            /// <summary>
            /// TIME_SYNC is a bool, unlike AUTO_TRACKING and AUTHENTICATION, which are bytes.
            /// </summary>
            public bool TIME_SYNC { get { return (bool)this[this.tableT_MOFFLINE_EQUIPMENT.TIME_SYNCColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.TIME_SYNCColumn] = value; } }
            public int FAILOVER_MODE { get { return (int)this[this.tableT_MOFFLINE_EQUIPMENT.FAILOVER_MODEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.FAILOVER_MODEColumn] = value; } }
            /// <summary>
            /// AUTHENTICATION is unboxed as byte, matching the byte column of the same name in the
            /// camera table.
            /// </summary>
            public byte AUTHENTICATION { get { return (byte)this[this.tableT_MOFFLINE_EQUIPMENT.AUTHENTICATIONColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.AUTHENTICATIONColumn] = value; } }
            public string BASE_CATALOG_NAME { get { return (string)this[this.tableT_MOFFLINE_EQUIPMENT.BASE_CATALOG_NAMEColumn]; } set { this[this.tableT_MOFFLINE_EQUIPMENT.BASE_CATALOG_NAMEColumn] = value; } }
            /// <summary>
            /// IsNull checks exist only for the twenty SUMMER slots and the sixty-four terminal
            /// columns. Each calls DataRow.IsNull with the cached column, which tests the same row
            /// version the matching getter reads. So a false result means the getter won't hit
            /// DBNull.
            /// </summary>
            public bool IsSUMMER_ON_DATETIME1Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME1Column); }
            public bool IsSUMMER_OFF_DATETIME1Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME1Column); }
            public bool IsSUMMER_ON_DATETIME2Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME2Column); }
            public bool IsSUMMER_OFF_DATETIME2Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME2Column); }
            public bool IsSUMMER_ON_DATETIME3Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME3Column); }
            public bool IsSUMMER_OFF_DATETIME3Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME3Column); }
            public bool IsSUMMER_ON_DATETIME4Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME4Column); }
            public bool IsSUMMER_OFF_DATETIME4Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME4Column); }
            public bool IsSUMMER_ON_DATETIME5Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME5Column); }
            public bool IsSUMMER_OFF_DATETIME5Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME5Column); }
            public bool IsSUMMER_ON_DATETIME6Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME6Column); }
            public bool IsSUMMER_OFF_DATETIME6Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME6Column); }
            public bool IsSUMMER_ON_DATETIME7Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME7Column); }
            public bool IsSUMMER_OFF_DATETIME7Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME7Column); }
            public bool IsSUMMER_ON_DATETIME8Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME8Column); }
            public bool IsSUMMER_OFF_DATETIME8Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME8Column); }
            public bool IsSUMMER_ON_DATETIME9Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME9Column); }
            public bool IsSUMMER_OFF_DATETIME9Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME9Column); }
            public bool IsSUMMER_ON_DATETIME10Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_ON_DATETIME10Column); }
            public bool IsSUMMER_OFF_DATETIME10Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.SUMMER_OFF_DATETIME10Column); }
            /// <summary>
            /// Terminal null checks, CAM1_64 first and then CAM65_128. Call these before the long
            /// getters, since a DBNull value there can't be unboxed.
            /// </summary>
            public bool IsTERMINAL1_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM1_64Column); }
            public bool IsTERMINAL2_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM1_64Column); }
            public bool IsTERMINAL3_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM1_64Column); }
            public bool IsTERMINAL4_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM1_64Column); }
            public bool IsTERMINAL5_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM1_64Column); }
            public bool IsTERMINAL6_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM1_64Column); }
            public bool IsTERMINAL7_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM1_64Column); }
            public bool IsTERMINAL8_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM1_64Column); }
            public bool IsTERMINAL9_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM1_64Column); }
            public bool IsTERMINAL10_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM1_64Column); }
            public bool IsTERMINAL11_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM1_64Column); }
            public bool IsTERMINAL12_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM1_64Column); }
            public bool IsTERMINAL13_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM1_64Column); }
            public bool IsTERMINAL14_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM1_64Column); }
            public bool IsTERMINAL15_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM1_64Column); }
            public bool IsTERMINAL16_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM1_64Column); }
            public bool IsTERMINAL17_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM1_64Column); }
            public bool IsTERMINAL18_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM1_64Column); }
            public bool IsTERMINAL19_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM1_64Column); }
            public bool IsTERMINAL20_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM1_64Column); }
            public bool IsTERMINAL21_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM1_64Column); }
            public bool IsTERMINAL22_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM1_64Column); }
            public bool IsTERMINAL23_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM1_64Column); }
            public bool IsTERMINAL24_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM1_64Column); }
            public bool IsTERMINAL25_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM1_64Column); }
            public bool IsTERMINAL26_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM1_64Column); }
            public bool IsTERMINAL27_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM1_64Column); }
            public bool IsTERMINAL28_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM1_64Column); }
            public bool IsTERMINAL29_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM1_64Column); }
            public bool IsTERMINAL30_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM1_64Column); }
            public bool IsTERMINAL31_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM1_64Column); }
            public bool IsTERMINAL32_CAM1_64Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM1_64Column); }
            /// <summary>
            /// Null checks for the CAM65_128 columns, for terminal 1 through 32.
            /// </summary>
            public bool IsTERMINAL1_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM65_128Column); }
            public bool IsTERMINAL2_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM65_128Column); }
            public bool IsTERMINAL3_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM65_128Column); }
            public bool IsTERMINAL4_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM65_128Column); }
            public bool IsTERMINAL5_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM65_128Column); }
            public bool IsTERMINAL6_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM65_128Column); }
            public bool IsTERMINAL7_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM65_128Column); }
            public bool IsTERMINAL8_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM65_128Column); }
            public bool IsTERMINAL9_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM65_128Column); }
            public bool IsTERMINAL10_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM65_128Column); }
            public bool IsTERMINAL11_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM65_128Column); }
            public bool IsTERMINAL12_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM65_128Column); }
            public bool IsTERMINAL13_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM65_128Column); }
            public bool IsTERMINAL14_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM65_128Column); }
            public bool IsTERMINAL15_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM65_128Column); }
            public bool IsTERMINAL16_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM65_128Column); }
            public bool IsTERMINAL17_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM65_128Column); }
            public bool IsTERMINAL18_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM65_128Column); }
            public bool IsTERMINAL19_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM65_128Column); }
            public bool IsTERMINAL20_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM65_128Column); }
            public bool IsTERMINAL21_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM65_128Column); }
            public bool IsTERMINAL22_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM65_128Column); }
            public bool IsTERMINAL23_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM65_128Column); }
            public bool IsTERMINAL24_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM65_128Column); }
            public bool IsTERMINAL25_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM65_128Column); }
            public bool IsTERMINAL26_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM65_128Column); }
            public bool IsTERMINAL27_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM65_128Column); }
            public bool IsTERMINAL28_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM65_128Column); }
            public bool IsTERMINAL29_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM65_128Column); }
            public bool IsTERMINAL30_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM65_128Column); }
            public bool IsTERMINAL31_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM65_128Column); }
            public bool IsTERMINAL32_CAM65_128Null() { return this.IsNull(this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM65_128Column); }

            /// <summary>
            /// SetNull methods write Convert.DBNull, which is the same object as DBNull.Value,
            /// through the indexer, so they raise the usual change events. They exist only for the
            /// terminal columns. The SUMMER slots have IsNull checks but no SetNull, so clearing a
            /// SUMMER slot goes through the row indexer directly.
            /// </summary>
            public void SetTERMINAL1_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL2_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL3_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL4_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL5_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL6_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL7_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL8_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL9_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL10_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL11_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL12_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL13_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL14_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL15_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL16_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL17_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL18_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL19_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL20_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL21_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL22_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL23_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL24_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL25_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL26_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL27_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL28_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL29_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL30_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL31_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM1_64Column] = System.Convert.DBNull; }
            public void SetTERMINAL32_CAM1_64Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM1_64Column] = System.Convert.DBNull; }
            /// <summary>
            /// Clears the CAM65_128 column for terminal 1. Afterwards IsTERMINAL1_CAM65_128Null
            /// returns true, and TERMINAL1_CAM65_128 throws until a long is set again.
            /// </summary>
            public void SetTERMINAL1_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL1_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL2_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL2_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL3_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL3_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL4_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL4_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL5_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL5_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL6_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL6_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL7_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL7_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL8_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL8_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL9_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL9_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL10_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL10_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL11_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL11_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL12_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL12_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL13_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL13_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL14_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL14_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL15_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL15_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL16_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL16_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL17_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL17_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL18_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL18_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL19_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL19_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL20_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL20_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL21_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL21_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL22_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL22_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL23_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL23_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL24_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL24_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL25_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL25_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL26_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL26_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL27_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL27_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL28_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL28_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL29_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL29_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL30_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL30_CAM65_128Column] = System.Convert.DBNull; }
            public void SetTERMINAL31_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL31_CAM65_128Column] = System.Convert.DBNull; }
            /// <summary>
            /// Last of the SetNull methods. Clearing a terminal column here affects only that one
            /// column, never its partner in the other camera range.
            /// </summary>
            public void SetTERMINAL32_CAM65_128Null() { this[this.tableT_MOFFLINE_EQUIPMENT.TERMINAL32_CAM65_128Column] = System.Convert.DBNull; }
        }

        /// <summary>
        /// Camera table that defines its columns in code. Unlike the equipment table, it keeps no
        /// DataColumn fields and looks columns up by name whenever a Column property is read.
        /// </summary>
        public class T_MOFFLINE_CAMERADataTable : System.Data.TypedTableBase<T_MOFFLINE_CAMERARow> {
            /// <summary>
            /// Builds all forty columns from two parallel arrays and then sets the primary key.
            /// Every new instance, including one made through CreateInstance, therefore starts with
            /// the same schema and no rows.
            /// </summary>
            public T_MOFFLINE_CAMERADataTable() {
                // Set before the columns are added. The name must differ from the equipment
                // table's because both tables go into the same DataSet.
                this.TableName = "T_MOFFLINE_CAMERA";
                // Column names in table order. Position matters: names[i] gets the type at
                // types[i], so adding or removing a name means editing types at the same index.
                // The row class indexes by these exact strings.
                string[] names = { "CAMERA_ID", "CAMERA_NAME", "CHANNEL_ID", "EQUIPMENT_ID", "CATALOG_NAME", "DISP_CATALOG_NAME", "ENC_CHANNEL_ID", "VERSION_NO", "CAMERA_LOG_ID", "CAMERA_LOG_PASS", "IP_ADDRESS", "HTTP_PORT_NO", "FTP_PORT_NO", "GET_TARGET", "PAN_TILT_TYPE", "TIME_ZONE", "RESOLUTION_TYPE", "FRAME_RATE", "COMPRESS_TYPE", "AUDIO_BIT_RATE", "AUDIO_INTERVAL", "STREAM_TYPE", "INTERNET_MODE_TYPE", "SSL", "CIPHER", "CIPHER_KEY", "AUTO_TRACKING", "FOUR_STREAM_MODE", "FOUR_STREAM_CHANNEL_NAME", "MIKAMI", "ALLOC_ID", "AUTHENTICATION", "PCMOR_ENABLE_FLG", "PCMOR_INITIAL_LEARN", "PCMOR_NORMAL_LEARN", "BASE_CATALOG_NAME", "AI_PRIVACY_GUARD", "AI_PRIVACY_GUARD_CH", "INS_DATETIME", "UPD_DATETIME" };
                // Column types, matched to names index for index, forty entries each. For example,
                // index 17 is FRAME_RATE with typeof(float), which is why the FRAME_RATE getter
                // casts to float. Index 2 is CHANNEL_ID with typeof(short), matched by the short
                // CHANNEL_ID property. A mismatch would make that getter's unboxing cast throw.
                System.Type[] types = { typeof(int), typeof(string), typeof(short), typeof(int), typeof(string), typeof(string), typeof(short), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(byte), typeof(byte), typeof(int), typeof(byte), typeof(float), typeof(byte), typeof(int), typeof(int), typeof(byte), typeof(byte), typeof(byte), typeof(byte), typeof(string), typeof(byte), typeof(int), typeof(string), typeof(byte), typeof(int), typeof(byte), typeof(bool), typeof(int), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.DateTime), typeof(System.DateTime) };
                // The loop is bounded by names.Length, so types must be at least as long as names.
                // A shorter types array throws IndexOutOfRangeException partway through, leaving
                // only the columns added up to that point.
                for (int i = 0; i < names.Length; i++) {
                    // Columns.Add(name, type) creates a column with default settings: it allows
                    // DBNull and its default value is DBNull. A row from NewT_MOFFLINE_CAMERARow
                    // holds DBNull in every column until set, and reading any typed property
                    // before setting it throws InvalidCastException. A repeated name throws
                    // DuplicateNameException.
                    this.Columns.Add(names[i], types[i]);
                }
                // Making CAMERA_ID the primary key sets that column to unique and not-null. Adding
                // a second row with the same CAMERA_ID throws ConstraintException, and adding a
                // row whose CAMERA_ID is still DBNull throws NoNullAllowedException. It also lets
                // Rows.Find locate a camera by its id. The table is still empty here, so no
                // existing rows can break the key.
                this.PrimaryKey = new System.Data.DataColumn[] { this.Columns["CAMERA_ID"] };
            }

            /// <summary>
            /// Column properties resolve the column by name on every call. The collection's string
            /// indexer returns null instead of throwing when a name is not found, so a name that no
            /// longer matches shows up as null here.
            /// </summary>
            public System.Data.DataColumn CAMERA_IDColumn { get { return this.Columns["CAMERA_ID"]; } }
            public System.Data.DataColumn CHANNEL_IDColumn { get { return this.Columns["CHANNEL_ID"]; } }
            /// <summary>
            /// EQUIPMENT_ID is an int column, like the equipment row's EQUIPMENT_ID, so the two can
            /// be compared directly when pairing cameras with equipment.
            /// </summary>
            public System.Data.DataColumn EQUIPMENT_IDColumn { get { return this.Columns["EQUIPMENT_ID"]; } }
            /// <summary>
            /// Positional access by row index, 0 to Rows.Count - 1; an index outside that range
            /// throws from Rows. The cast succeeds because NewRowFromBuilder makes every row of
            /// this table a T_MOFFLINE_CAMERARow. Rows marked deleted stay in Rows until
            /// AcceptChanges, so an index can land on one.
            /// </summary>
            public T_MOFFLINE_CAMERARow this[int index] { get { return (T_MOFFLINE_CAMERARow)this.Rows[index]; } }
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so this cast holds. The new row is detached:
            /// it has the table's schema but is not in Rows until it is passed to
            /// AddT_MOFFLINE_CAMERARow.
            /// </summary>
            public T_MOFFLINE_CAMERARow NewT_MOFFLINE_CAMERARow() { return (T_MOFFLINE_CAMERARow)this.NewRow(); }
            /// <summary>
            /// Rows.Add attaches the row and enforces the CAMERA_ID key at that moment. It throws
            /// ArgumentException if the row already belongs to this table or to another one.
            /// </summary>
            public void AddT_MOFFLINE_CAMERARow(T_MOFFLINE_CAMERARow row) { this.Rows.Add(row); }
            /// <summary>
            /// Called by NewRow and by loading methods whenever the table needs a row object.
            /// Returning the typed row here is what makes every row in Rows castable to
            /// T_MOFFLINE_CAMERARow.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new T_MOFFLINE_CAMERARow(builder); }
            /// <summary>
            /// Reports the row class to the DataTable base, so code working with the table's row
            /// type sees T_MOFFLINE_CAMERARow rather than plain DataRow.
            /// </summary>
            protected override System.Type GetRowType() { return typeof(T_MOFFLINE_CAMERARow); }
            /// <summary>
            /// Returns a fresh typed table with the full column set and key from the constructor.
            /// DataTable uses this whenever it needs a new instance of the same class, as Clone and
            /// Copy do.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() { return new T_MOFFLINE_CAMERADataTable(); }
        }

        /// <summary>
        /// Typed row for T_MOFFLINE_CAMERA. Its properties index the row by column name, so each
        /// read or write looks the column up by string. The names must match the names array
        /// exactly, or the indexer throws ArgumentException.
        /// </summary>
        public class T_MOFFLINE_CAMERARow : System.Data.DataRow {
            /// <summary>
            /// Built only from the builder passed to NewRowFromBuilder. Unlike the equipment row,
            /// it caches no table reference, since it never touches column objects.
            /// </summary>
            internal T_MOFFLINE_CAMERARow(System.Data.DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// CAMERA_ID is the table's primary key. Changing it on a row that is already in Rows
            /// re-checks uniqueness and throws ConstraintException if another row has the new id.
            /// </summary>
            public int CAMERA_ID { get { return (int)this["CAMERA_ID"]; } set { this["CAMERA_ID"] = value; } }
            public string CAMERA_NAME { get { return (string)this["CAMERA_NAME"]; } set { this["CAMERA_NAME"] = value; } }
            /// <summary>
            /// CHANNEL_ID and ENC_CHANNEL_ID are short columns, so the setter takes -32768 to
            /// 32767. A channel number held in an int must be cast by the caller before it reaches
            /// here.
            /// </summary>
            public short CHANNEL_ID { get { return (short)this["CHANNEL_ID"]; } set { this["CHANNEL_ID"] = value; } }
            /// <summary>
            /// Holds the equipment id as an int. Nothing in this table checks that a matching
            /// equipment row exists.
            /// </summary>
            public int EQUIPMENT_ID { get { return (int)this["EQUIPMENT_ID"]; } set { this["EQUIPMENT_ID"] = value; } }
            public string CATALOG_NAME { get { return (string)this["CATALOG_NAME"]; } set { this["CATALOG_NAME"] = value; } }
            public string DISP_CATALOG_NAME { get { return (string)this["DISP_CATALOG_NAME"]; } set { this["DISP_CATALOG_NAME"] = value; } }
            public short ENC_CHANNEL_ID { get { return (short)this["ENC_CHANNEL_ID"]; } set { this["ENC_CHANNEL_ID"] = value; } }
            /// <summary>
            /// VERSION_NO is text here too, the same type as the equipment row's VERSION_NO.
            /// </summary>
            public string VERSION_NO { get { return (string)this["VERSION_NO"]; } set { this["VERSION_NO"] = value; } }
            /// <summary>
            /// Camera login id and password are plain string columns, read and written unchanged.
            /// </summary>
            public string CAMERA_LOG_ID { get { return (string)this["CAMERA_LOG_ID"]; } set { this["CAMERA_LOG_ID"] = value; } }
            public string CAMERA_LOG_PASS { get { return (string)this["CAMERA_LOG_PASS"]; } set { this["CAMERA_LOG_PASS"] = value; } }
            public string IP_ADDRESS { get { return (string)this["IP_ADDRESS"]; } set { this["IP_ADDRESS"] = value; } }
            /// <summary>
            /// HTTP and FTP ports are ints, with no range check in the setter.
            /// </summary>
            public int HTTP_PORT_NO { get { return (int)this["HTTP_PORT_NO"]; } set { this["HTTP_PORT_NO"] = value; } }
            public int FTP_PORT_NO { get { return (int)this["FTP_PORT_NO"]; } set { this["FTP_PORT_NO"] = value; } }
            /// <summary>
            /// GET_TARGET and PAN_TILT_TYPE are single bytes. This class gives no meaning to their
            /// individual values.
            /// </summary>
            public byte GET_TARGET { get { return (byte)this["GET_TARGET"]; } set { this["GET_TARGET"] = value; } }
            public byte PAN_TILT_TYPE { get { return (byte)this["PAN_TILT_TYPE"]; } set { this["PAN_TILT_TYPE"] = value; } }
            /// <summary>
            /// TIME_ZONE is an int, the same type as in the equipment row.
            /// </summary>
            public int TIME_ZONE { get { return (int)this["TIME_ZONE"]; } set { this["TIME_ZONE"] = value; } }
            public byte RESOLUTION_TYPE { get { return (byte)this["RESOLUTION_TYPE"]; } set { this["RESOLUTION_TYPE"] = value; } }
            /// <summary>
            /// FRAME_RATE is the only float column. The getter unboxes as float, so the column type
            /// must stay System.Single; a value stored as a double, such as 7.5, would fail the
            /// cast.
            /// </summary>
            public float FRAME_RATE { get { return (float)this["FRAME_RATE"]; } set { this["FRAME_RATE"] = value; } }
            public byte COMPRESS_TYPE { get { return (byte)this["COMPRESS_TYPE"]; } set { this["COMPRESS_TYPE"] = value; } }
            /// <summary>
            /// The audio values are ints and are returned exactly as stored.
            /// </summary>
            public int AUDIO_BIT_RATE { get { return (int)this["AUDIO_BIT_RATE"]; } set { this["AUDIO_BIT_RATE"] = value; } }
            public int AUDIO_INTERVAL { get { return (int)this["AUDIO_INTERVAL"]; } set { this["AUDIO_INTERVAL"] = value; } }
            public byte STREAM_TYPE { get { return (byte)this["STREAM_TYPE"]; } set { this["STREAM_TYPE"] = value; } }
            public byte INTERNET_MODE_TYPE { get { return (byte)this["INTERNET_MODE_TYPE"]; } set { this["INTERNET_MODE_TYPE"] = value; } }
            /// <summary>
            /// SSL is a byte in the camera row, while the equipment row has a bool SSL_FLG. Moving
            /// a value between them needs an explicit conversion.
            /// </summary>
            public byte SSL { get { return (byte)this["SSL"]; } set { this["SSL"] = value; } }
            public byte CIPHER { get { return (byte)this["CIPHER"]; } set { this["CIPHER"] = value; } }
            /// <summary>
            /// CIPHER_KEY is kept as a string column, separate from the CIPHER byte before it.
            /// </summary>
            public string CIPHER_KEY { get { return (string)this["CIPHER_KEY"]; } set { this["CIPHER_KEY"] = value; } }
            public byte AUTO_TRACKING { get { return (byte)this["AUTO_TRACKING"]; } set { this["AUTO_TRACKING"] = value; } }
            /// <summary>
            /// FOUR_STREAM_MODE is an int, matching the equipment row's column of the same name.
            /// </summary>
            public int FOUR_STREAM_MODE { get { return (int)this["FOUR_STREAM_MODE"]; } set { this["FOUR_STREAM_MODE"] = value; } }
            /// <summary>
            /// FOUR_STREAM_CHANNEL_NAME is the only camera column with its own IsNull helper.
            /// </summary>
            public string FOUR_STREAM_CHANNEL_NAME { get { return (string)this["FOUR_STREAM_CHANNEL_NAME"]; } set { this["FOUR_STREAM_CHANNEL_NAME"] = value; } }
            public byte MIKAMI { get { return (byte)this["MIKAMI"]; } set { this["MIKAMI"] = value; } }
            /// <summary>
            /// ALLOC_ID is an int column, read and written without conversion.
            /// </summary>
            public int ALLOC_ID { get { return (int)this["ALLOC_ID"]; } set { this["ALLOC_ID"] = value; } }
            /// <summary>
            /// AUTHENTICATION is a byte, as in the equipment row.
            /// </summary>
            public byte AUTHENTICATION { get { return (byte)this["AUTHENTICATION"]; } set { this["AUTHENTICATION"] = value; } }
            /// <summary>
            /// PCMOR_ENABLE_FLG is the single bool column, at index 32 of the names array. The two
            /// learning values after it are ints.
            /// </summary>
            public bool PCMOR_ENABLE_FLG { get { return (bool)this["PCMOR_ENABLE_FLG"]; } set { this["PCMOR_ENABLE_FLG"] = value; } }
            public int PCMOR_INITIAL_LEARN { get { return (int)this["PCMOR_INITIAL_LEARN"]; } set { this["PCMOR_INITIAL_LEARN"] = value; } }
            public int PCMOR_NORMAL_LEARN { get { return (int)this["PCMOR_NORMAL_LEARN"]; } set { this["PCMOR_NORMAL_LEARN"] = value; } }
            /// <summary>
            /// BASE_CATALOG_NAME is a string, as in the equipment row.
            /// </summary>
            public string BASE_CATALOG_NAME { get { return (string)this["BASE_CATALOG_NAME"]; } set { this["BASE_CATALOG_NAME"] = value; } }
            /// <summary>
            /// AI_PRIVACY_GUARD and AI_PRIVACY_GUARD_CH are ints, at indexes 36 and 37 of the
            /// arrays.
            /// </summary>
            public int AI_PRIVACY_GUARD { get { return (int)this["AI_PRIVACY_GUARD"]; } set { this["AI_PRIVACY_GUARD"] = value; } }
            public int AI_PRIVACY_GUARD_CH { get { return (int)this["AI_PRIVACY_GUARD_CH"]; } set { this["AI_PRIVACY_GUARD_CH"] = value; } }
            /// <summary>
            /// Insert and update times come last in the names array, at indexes 38 and 39. They are
            /// set by whoever fills the row; the row does not stamp them.
            /// </summary>
            public System.DateTime INS_DATETIME { get { return (System.DateTime)this["INS_DATETIME"]; } set { this["INS_DATETIME"] = value; } }
            public System.DateTime UPD_DATETIME { get { return (System.DateTime)this["UPD_DATETIME"]; } set { this["UPD_DATETIME"] = value; } }
            /// <summary>
            /// Tests the current or proposed value of the column by name. Reading
            /// FOUR_STREAM_CHANNEL_NAME while this is true throws InvalidCastException, so check it
            /// first. Other camera columns have no such helper, so a DBNull in them can only be
            /// detected through the base IsNull call with the column name.
            /// </summary>
            public bool IsFOUR_STREAM_CHANNEL_NAMENull() { return this.IsNull("FOUR_STREAM_CHANNEL_NAME"); }
        }
    }
}
