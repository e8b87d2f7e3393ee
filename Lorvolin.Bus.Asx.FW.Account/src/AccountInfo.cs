namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using System.Data;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Account情報 オブジェクトを提供するクラスに共通する
    /// 基本機能を提供します。
    /// </summary>
    public class AccountInfo : IAccountInfo, IDisposable {
        /// <summary>
        /// 列名ベースで値を比較して、完全に一致したことを表す。
        /// </summary>
        private const int COMPARE_OBJECT_MATCH = 0;
        /// <summary>
        /// 列名ベースで値を比較して、値がなにかしら不一致だったことを表す。
        /// </summary>
        private const int COMPARE_OBJECT_UNMATCH = -1;

        /// <summary>
        /// 列要素情報
        /// </summary>
        private ReadOnlyDictionary<object> _columns;

        /// <summary>
        /// <see cref="AccountInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        internal AccountInfo() {
            // The virtual ColumnNames is called from the base constructor, before derived field
            // initializers have run? No: initializers run first, so the override's array is
            // already set here.
            this._columns = new ReadOnlyDictionary<object>(this.ColumnNames);
        }

        /// <summary>
        /// <see cref="AccountInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="values">列の値</param>
        internal AccountInfo(object[] values) {
            // The values must be in ColumnNames order; their count is not checked.
            this._columns = new ReadOnlyDictionary<object>(this.ColumnNames, values);
        }

        /// <summary>
        /// <see cref="AccountInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="accountDataRow">Account情報を格納したテーブル行</param>
        internal AccountInfo(DataRow accountDataRow) {
            // Again uses the virtual ColumnNames, so a subclass decides which row columns get
            // copied.
            int colLen = this.ColumnNames.Length;
            object[] values = new object[colLen];
            for (int i = 0; i < colLen; i++) {
                values[i] = accountDataRow[this.ColumnNames[i]];
            }
            this._columns = new ReadOnlyDictionary<object>(this.ColumnNames, values);
        }

        #region IDisposable implement

        /// <summary>
        /// <see cref="AccountInfo"/> インスタンスによって占有されている
        /// すべてのリソースを解放します。
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <see cref="AccountInfo"/> インスタンスによって占有されているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースを共に解放する場合には true、アンマネージ リソースだけを破棄する場合には false。</param>
        protected virtual void Dispose(bool disposing) {
        }
        #endregion

        #region IAccountInfo implement

        /// <summary>
        /// 比較対象が自インスタンスと等しいかどうかを検査します。
        /// 比較対象側の値が null の列は比較しません。
        /// </summary>
        /// <param name="other">比較対象</param>
        /// <returns>
        /// ゼロ : このインスタンスと等しい。
        /// -1 : このインスタンスと等しくない。
        /// </returns>
        public int CompareTo(IAccountInfo other) {
            foreach (string columnName in this.ColumnNames) {
                // A null on this side is compared without throwing, and a null on the other
                // side matches anything.
                if (!object.Equals(this.Columns[columnName], other.Columns[columnName])) {
                    if (other.Columns[columnName] != null) {
                        return COMPARE_OBJECT_UNMATCH;
                    }
                }
            }
            return COMPARE_OBJECT_MATCH;
        }
        #endregion

        /// <summary>
        /// 列要素情報を取得します。
        /// </summary>
        public ReadOnlyDictionary<object> Columns {
            get {
                return this._columns;
            }
        }

        /// <summary>
        /// データ項目で要求するデータソース上の列名一覧を取得します。
        /// </summary>
        public virtual string[] ColumnNames {
            get {
                // The base class has no columns, so a plain AccountInfo always compares equal.
                return new string[0];
            }
        }

        public bool Readonly {
            get {
                return this._columns.ReadOnly;
            }
            internal set {
                this._columns.ReadOnly = value;
            }
        }
    }
}
