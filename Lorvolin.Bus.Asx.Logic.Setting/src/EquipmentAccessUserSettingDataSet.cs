/*
 * Holds one table of equipment access-level rows in memory. Each row has an integer access level,
 * a log ID and pass string, a deletion flag, and insert and update times. The constructor builds
 * the table once and registers it. The table's overrides make every row it creates, clones or
 * copies use the typed row class, whose properties cast column values directly to their types.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting {

    /// <summary>
    /// 設備アクセスユーザ設定（T_MEQUIP_ACC_LEVEL）の型付き DataSet。SqlEquipmentAccessUserSetting が読み書きする列。
    /// </summary>
    public partial class EquipmentAccessUserSettingDataSet : System.Data.DataSet {
        private T_MEQUIP_ACC_LEVELDataTable tableT_MEQUIP_ACC_LEVEL;

        public EquipmentAccessUserSettingDataSet() {
            this.DataSetName = "EquipmentAccessUserSettingDataSet";
            this.tableT_MEQUIP_ACC_LEVEL = new T_MEQUIP_ACC_LEVELDataTable();
            // Adding the table to Tables ties it to this DataSet, so Tables["T_MEQUIP_ACC_LEVEL"]
            // and the typed property return the same object.
            this.Tables.Add(this.tableT_MEQUIP_ACC_LEVEL);
        }

        public T_MEQUIP_ACC_LEVELDataTable T_MEQUIP_ACC_LEVEL { get { return this.tableT_MEQUIP_ACC_LEVEL; } }

        public class T_MEQUIP_ACC_LEVELDataTable : System.Data.TypedTableBase<T_MEQUIP_ACC_LEVELRow> {
            public T_MEQUIP_ACC_LEVELDataTable() {
                this.TableName = "T_MEQUIP_ACC_LEVEL";
                // The names and types arrays are paired by position and the loop runs over names.
                // A column added to names but not to types throws IndexOutOfRangeException when
                // the constructor runs.
                string[] names = { "ACCESS_LEVEL", "EQUIPMENT_LOG_ID", "EQUIPMENT_LOG_PASS", "DELETE_ENABLE_FLG", "INS_DATETIME", "UPD_DATETIME" };
                System.Type[] types = { typeof(int), typeof(string), typeof(string), typeof(bool), typeof(System.DateTime), typeof(System.DateTime) };
                for (int i = 0; i < names.Length; i++) {
                    this.Columns.Add(names[i], types[i]);
                }
                // With ACCESS_LEVEL as the primary key, adding a second row with an existing level
                // throws ConstraintException, and Rows.Find can locate a row by its level.
                this.PrimaryKey = new System.Data.DataColumn[] { this.Columns["ACCESS_LEVEL"] };
            }

            public System.Data.DataColumn ACCESS_LEVELColumn { get { return this.Columns["ACCESS_LEVEL"]; } }
            public System.Data.DataColumn DELETE_ENABLE_FLGColumn { get { return this.Columns["DELETE_ENABLE_FLG"]; } }
            public T_MEQUIP_ACC_LEVELRow this[int index] { get { return (T_MEQUIP_ACC_LEVELRow)this.Rows[index]; } }
            public T_MEQUIP_ACC_LEVELRow NewT_MEQUIP_ACC_LEVELRow() { return (T_MEQUIP_ACC_LEVELRow)this.NewRow(); }
            public void AddT_MEQUIP_ACC_LEVELRow(T_MEQUIP_ACC_LEVELRow row) { this.Rows.Add(row); }
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new T_MEQUIP_ACC_LEVELRow(builder); }
            protected override System.Type GetRowType() { return typeof(T_MEQUIP_ACC_LEVELRow); }
            protected override System.Data.DataTable CreateInstance() { return new T_MEQUIP_ACC_LEVELDataTable(); }
        }

        public class T_MEQUIP_ACC_LEVELRow : System.Data.DataRow {
            internal T_MEQUIP_ACC_LEVELRow(System.Data.DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// These getters cast the stored object directly. A row fresh from NewRow holds DBNull
            /// in every column until it is set, and reading such a column throws
            /// InvalidCastException.
            /// </summary>
            public int ACCESS_LEVEL { get { return (int)this["ACCESS_LEVEL"]; } set { this["ACCESS_LEVEL"] = value; } }
            public string EQUIPMENT_LOG_ID { get { return (string)this["EQUIPMENT_LOG_ID"]; } set { this["EQUIPMENT_LOG_ID"] = value; } }
            public string EQUIPMENT_LOG_PASS { get { return (string)this["EQUIPMENT_LOG_PASS"]; } set { this["EQUIPMENT_LOG_PASS"] = value; } }
            public bool DELETE_ENABLE_FLG { get { return (bool)this["DELETE_ENABLE_FLG"]; } set { this["DELETE_ENABLE_FLG"] = value; } }
            public System.DateTime INS_DATETIME { get { return (System.DateTime)this["INS_DATETIME"]; } set { this["INS_DATETIME"] = value; } }
            public System.DateTime UPD_DATETIME { get { return (System.DateTime)this["UPD_DATETIME"]; } set { this["UPD_DATETIME"] = value; } }
        }
    }
}
