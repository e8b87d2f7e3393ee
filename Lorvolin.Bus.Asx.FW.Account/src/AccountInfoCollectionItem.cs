namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using System.Data;

    /// <summary>
    /// <see cref="AccountInfoCollection&lt;T&gt;"/> 配下に格納するアカウント情報を提供するクラス。
    /// </summary>
    public abstract class AccountInfoCollectionItem : IAccountInfo {
        /// <summary>
        /// 列名ベースで値を比較して、完全に一致したことを表す。
        /// </summary>
        private const int COMPARE_OBJECT_MATCH = 0;
        /// <summary>
        /// 列名ベースで値を比較して、値がなにかしら不一致だったことを表す。
        /// </summary>
        private const int COMPARE_OBJECT_UNMATCH = -1;

        /// <summary>
        /// あらかじめ用意しておいた<paramref name="values"/>の要素数が、
        /// データ ソースの列数と異なっていることを表す文言。
        /// </summary>
        private const string EXCEPTION_MSG_ITEM_RANGE_FAILED
            = "要素数に誤りがあります（列数 {0} に対して {1} 個の要素が指定されました）。";

        /// <summary>
        /// 親コレクション
        /// </summary>
        private IAccountInfoCollection _parentCollection;

        /// <summary>
        /// 列要素情報
        /// </summary>
        private ReadOnlyDictionary<object> _columns;

        /// <summary>
        /// <see cref="AccountInfoCollectionItem"/> の新しいインスタンスを生成します。
        /// </summary>
        [Obsolete("Use the argument.")]
        internal AccountInfoCollectionItem() {
        }

        /// <summary>
        /// <see cref="AccountInfoCollectionItem"/> の新しいインスタンスを生成します。
        /// <para>
        /// 予約行を生成します。
        /// </para>
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        internal AccountInfoCollectionItem(IAccountInfoCollection parentCollection) {
            // Values start as null and the dictionary is made writable so search fields can be
            // set, as the Contains methods do.
            this._columns = new ReadOnlyDictionary<object>(parentCollection.ColumnNames);
            this._columns.ReadOnly = false;
        }

        /// <summary>
        /// <see cref="AccountInfoCollectionItem"/> の新しいインスタンスを生成します。
        /// <para>
        /// 既存のレコードを示す行を生成します。
        /// </para>
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        /// <param name="accountDataRow">データ ソースの対象アカウント行</param>
        internal AccountInfoCollectionItem(IAccountInfoCollection parentCollection, DataRow accountDataRow) {
            // Values are copied by name; a column missing from the row makes the DataRow indexer
            // throw.
            int colLen = parentCollection.ColumnNames.Length;
            object[] values = new object[colLen];
            for (int i = 0; i < colLen; i++) {
                // DBNull values are stored as they are, not turned into null, so a CompareTo
                // wildcard does not apply to them.
                values[i] = accountDataRow[parentCollection.ColumnNames[i]];
            }
            this._columns = new ReadOnlyDictionary<object>(parentCollection.ColumnNames, values);
        }

        internal AccountInfoCollectionItem(IAccountInfoCollection parentCollection, object[] values) {
            // A length mismatch is rejected here so values never line up with the wrong column.
            if (parentCollection.ColumnNames.Length != values.Length) {
                string msg = EXCEPTION_MSG_ITEM_RANGE_FAILED;
                msg = string.Format(msg, parentCollection.ColumnNames.Length, values.Length);
                throw new ArgumentException(msg, "values");
            }
            this._columns = new ReadOnlyDictionary<object>(parentCollection.ColumnNames, values);
        }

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
            // Loops over this item's columns; other must have every one of them or the key lookup
            // throws.
            foreach (string columnName in this.ColumnNames) {
                // The static Equals is used, so a null value on this item is compared without
                // throwing.
                if (!object.Equals(this.Columns[columnName], other.Columns[columnName])) {
                    // A null value on the other side matches anything: a probe with only HWType
                    // and HWId set matches any CAMERA_PART_SEQ.
                    if (other.Columns[columnName] != null) {
                        return AccountInfoCollectionItem.COMPARE_OBJECT_UNMATCH;
                    }
                }
            }
            // Only 0 or -1 is ever returned, so there is no ordering and it cannot be used for
            // sorting.
            return AccountInfoCollectionItem.COMPARE_OBJECT_MATCH;
        }

        #region Public Properties

        /// <summary>
        /// 親コレクションを取得します。
        /// </summary>
        public IAccountInfoCollection ParentCollection {
            get {
                return this._parentCollection;
            }
            internal set {
                this._parentCollection = value;
            }
        }

        /// <summary>
        /// 列要素情報が読み取り専用かどうかを取得・設定します。
        /// </summary>
        public bool ReadOnly {
            get {
                return this._columns.ReadOnly;
            }
            internal set {
                this._columns.ReadOnly = value;
            }
        }

        /// <summary>
        /// 列要素情報を取得します。
        /// </summary>
        public ReadOnlyDictionary<object> Columns {
            get {
                return this._columns;
            }
        }

        /// <summary>
        /// データ項目で指定される列名の一覧を取得します。
        /// </summary>
        public virtual string[] ColumnNames {
            get {
                // Keys returns a clone, so changing the returned array has no effect on the item.
                return this._columns.Keys;
            }
        }

        /// <summary>
        /// データ項目情報の 1 つでも null として保存されている場合は false、それ以外は true を返します。
        /// </summary>
        internal bool IsEmpty {
            get {
                foreach (object o in this._columns.Values) {
                    // Despite the name, this is false when any value is null and true only when
                    // every value is set.
                    if (o == null) return false;
                }
                return true;
            }
        }
        #endregion
    }
}
