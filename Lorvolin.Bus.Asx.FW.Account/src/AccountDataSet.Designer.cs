namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using System.Data;

    /// <summary>
    /// The account tables of the logged-on user, filled by the AsDB log-on loader (SqlLogOnUserInfo)
    /// from the columns its queries select; UserInfo, AccessLevelInfo, OperateLevelInfo and
    /// CameraPartitionInfo read them by column name.
    /// </summary>
    public partial class AccountDataSet {
        private T_MUSERDataTable tableT_MUSER;
        private T_MEQUIP_ACC_LEVELDataTable tableT_MEQUIP_ACC_LEVEL;
        private T_MOPERATE_LEVELDataTable tableT_MOPERATE_LEVEL;
        private T_MENABLE_COMMAND_INFODataTable tableT_MENABLE_COMMAND_INFO;
        private T_MCAMERA_PARTDataTable tableT_MCAMERA_PART;
        private T_MENABLE_HW_INFODataTable tableT_MENABLE_HW_INFO;

        public AccountDataSet() {
            this.DataSetName = "AccountDataSet";
            this.tableT_MUSER = new T_MUSERDataTable();
            this.tableT_MEQUIP_ACC_LEVEL = new T_MEQUIP_ACC_LEVELDataTable();
            this.tableT_MOPERATE_LEVEL = new T_MOPERATE_LEVELDataTable();
            this.tableT_MENABLE_COMMAND_INFO = new T_MENABLE_COMMAND_INFODataTable();
            this.tableT_MCAMERA_PART = new T_MCAMERA_PARTDataTable();
            this.tableT_MENABLE_HW_INFO = new T_MENABLE_HW_INFODataTable();
            this.Tables.AddRange(new DataTable[] {
                this.tableT_MUSER, this.tableT_MEQUIP_ACC_LEVEL, this.tableT_MOPERATE_LEVEL,
                this.tableT_MENABLE_COMMAND_INFO, this.tableT_MCAMERA_PART, this.tableT_MENABLE_HW_INFO});
        }

        public T_MUSERDataTable T_MUSER {
            get { return this.tableT_MUSER; }
        }

        public T_MEQUIP_ACC_LEVELDataTable T_MEQUIP_ACC_LEVEL {
            get { return this.tableT_MEQUIP_ACC_LEVEL; }
        }

        public T_MOPERATE_LEVELDataTable T_MOPERATE_LEVEL {
            get { return this.tableT_MOPERATE_LEVEL; }
        }

        public T_MENABLE_COMMAND_INFODataTable T_MENABLE_COMMAND_INFO {
            get { return this.tableT_MENABLE_COMMAND_INFO; }
        }

        public T_MCAMERA_PARTDataTable T_MCAMERA_PART {
            get { return this.tableT_MCAMERA_PART; }
        }

        public T_MENABLE_HW_INFODataTable T_MENABLE_HW_INFO {
            get { return this.tableT_MENABLE_HW_INFO; }
        }

        /// <summary>Adds the named columns with their types to a table.</summary>
        private static void AddColumns(DataTable table, string[] names, Type[] types) {
            for (int i = 0; i < names.Length; i++) {
                table.Columns.Add(names[i], types[i]);
            }
        }

        public class T_MUSERDataTable : DataTable {
            public T_MUSERDataTable() : base("T_MUSER") {
                AddColumns(this,
                    new string[] { "USER_SEQ", "USER_ID", "PASSWORD", "ACCESS_LEVEL", "OPERATE_LEVEL", "CAMERA_PART_SEQ", "DELETE_ENABLE_FLG" },
                    new Type[] { typeof(int), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int), typeof(bool) });
            }

            public T_MUSERRow this[int index] {
                get { return (T_MUSERRow)this.Rows[index]; }
            }

            protected override Type GetRowType() {
                return typeof(T_MUSERRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MUSERRow(builder);
            }
        }

        public class T_MEQUIP_ACC_LEVELDataTable : DataTable {
            public T_MEQUIP_ACC_LEVELDataTable() : base("T_MEQUIP_ACC_LEVEL") {
                AddColumns(this,
                    new string[] { "ACCESS_LEVEL", "EQUIPMENT_LOG_ID", "EQUIPMENT_LOG_PASS", "DELETE_ENABLE_FLG" },
                    new Type[] { typeof(int), typeof(string), typeof(string), typeof(bool) });
            }

            protected override Type GetRowType() {
                return typeof(T_MEQUIP_ACC_LEVELRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MEQUIP_ACC_LEVELRow(builder);
            }
        }

        public class T_MOPERATE_LEVELDataTable : DataTable {
            public T_MOPERATE_LEVELDataTable() : base("T_MOPERATE_LEVEL") {
                this.Columns.Add("OPERATE_LEVEL", typeof(int));
            }

            protected override Type GetRowType() {
                return typeof(T_MOPERATE_LEVELRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MOPERATE_LEVELRow(builder);
            }
        }

        public class T_MENABLE_COMMAND_INFODataTable : DataTable {
            public T_MENABLE_COMMAND_INFODataTable() : base("T_MENABLE_COMMAND_INFO") {
                AddColumns(this,
                    new string[] { "OPERATE_LEVEL", "COMMAND_CATEGORY_NAME" },
                    new Type[] { typeof(int), typeof(string) });
            }

            protected override Type GetRowType() {
                return typeof(T_MENABLE_COMMAND_INFORow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MENABLE_COMMAND_INFORow(builder);
            }
        }

        public class T_MCAMERA_PARTDataTable : DataTable {
            public T_MCAMERA_PARTDataTable() : base("T_MCAMERA_PART") {
                AddColumns(this,
                    new string[] { "CAMERA_PART_SEQ", "CAMERA_PART_NAME", "ALL_ENABLED_FLG", "DELETE_ENABLE_FLG" },
                    new Type[] { typeof(int), typeof(string), typeof(bool), typeof(bool) });
            }

            public T_MCAMERA_PARTRow this[int index] {
                get { return (T_MCAMERA_PARTRow)this.Rows[index]; }
            }

            protected override Type GetRowType() {
                return typeof(T_MCAMERA_PARTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MCAMERA_PARTRow(builder);
            }
        }

        public class T_MENABLE_HW_INFODataTable : DataTable {
            public T_MENABLE_HW_INFODataTable() : base("T_MENABLE_HW_INFO") {
                AddColumns(this,
                    new string[] { "CAMERA_PART_SEQ", "HW_TYPE", "HW_ID" },
                    new Type[] { typeof(int), typeof(int), typeof(int) });
            }

            protected override Type GetRowType() {
                return typeof(T_MENABLE_HW_INFORow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new T_MENABLE_HW_INFORow(builder);
            }
        }

        public class T_MUSERRow : DataRow {
            internal T_MUSERRow(DataRowBuilder rb) : base(rb) {
            }

            public int ACCESS_LEVEL {
                get { return (int)this["ACCESS_LEVEL"]; }
            }

            public int OPERATE_LEVEL {
                get { return (int)this["OPERATE_LEVEL"]; }
            }

            public int CAMERA_PART_SEQ {
                get { return (int)this["CAMERA_PART_SEQ"]; }
            }
        }

        public class T_MEQUIP_ACC_LEVELRow : DataRow {
            internal T_MEQUIP_ACC_LEVELRow(DataRowBuilder rb) : base(rb) {
            }
        }

        public class T_MOPERATE_LEVELRow : DataRow {
            internal T_MOPERATE_LEVELRow(DataRowBuilder rb) : base(rb) {
            }
        }

        public class T_MENABLE_COMMAND_INFORow : DataRow {
            internal T_MENABLE_COMMAND_INFORow(DataRowBuilder rb) : base(rb) {
            }
        }

        public class T_MCAMERA_PARTRow : DataRow {
            internal T_MCAMERA_PARTRow(DataRowBuilder rb) : base(rb) {
            }

            public bool ALL_ENABLED_FLG {
                get { return (bool)this["ALL_ENABLED_FLG"]; }
            }
        }

        public class T_MENABLE_HW_INFORow : DataRow {
            internal T_MENABLE_HW_INFORow(DataRowBuilder rb) : base(rb) {
            }
        }

        public partial class T_MCAMERA_PARTRowChangeEvent {
            private T_MCAMERA_PARTRow eventRow;
            private DataRowAction eventAction;
        }

        public class T_MUSERRowChangeEvent : EventArgs {
            public T_MUSERRowChangeEvent(T_MUSERRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }

            public T_MUSERRow Row { get; private set; }

            public DataRowAction Action { get; private set; }
        }

        public class T_MEQUIP_ACC_LEVELRowChangeEvent : EventArgs {
            public T_MEQUIP_ACC_LEVELRowChangeEvent(T_MEQUIP_ACC_LEVELRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }

            public T_MEQUIP_ACC_LEVELRow Row { get; private set; }

            public DataRowAction Action { get; private set; }
        }

        public class T_MOPERATE_LEVELRowChangeEvent : EventArgs {
            public T_MOPERATE_LEVELRowChangeEvent(T_MOPERATE_LEVELRow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }

            public T_MOPERATE_LEVELRow Row { get; private set; }

            public DataRowAction Action { get; private set; }
        }

        public class T_MENABLE_COMMAND_INFORowChangeEvent : EventArgs {
            public T_MENABLE_COMMAND_INFORowChangeEvent(T_MENABLE_COMMAND_INFORow row, DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }

            public T_MENABLE_COMMAND_INFORow Row { get; private set; }

            public DataRowAction Action { get; private set; }
        }
    }
}
