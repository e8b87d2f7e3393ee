/*
 * Holds items of type T and builds them by reflection from DataTable rows, DataRow arrays or value
 * arrays. Every constructor first finds T's three non-public constructors. The data-source
 * constructors then copy the source table's column names and create one item per row through the
 * DataRow constructor. Items go in through Add, whose overridden InsertItem links each item to
 * this collection through ParentCollection. The remove, replace and clear overrides unlink them
 * again, and the indexer searches the items linearly with CompareTo.
 */
namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using System.Data;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Collections.Generic;

    /// <summary>
    /// アカウント情報を格納するコレクションに実装する機能を提供します。
    /// </summary>
    /// <typeparam name="T">コレクションの各構成要素となる型</typeparam>
    public class AccountInfoCollection<T>
        : Collection<AccountInfoCollectionItem>, IAccountInfoCollection where T : AccountInfoCollectionItem {
        /// <summary>
        /// 構成要素を生成するコンストラクタ情報を保持します。
        /// </summary>
        private ConstructorInfo itemConstructorInfo;
        /// <summary>
        /// <see cref="DataRow"/> から構成要素を生成するコンストラクタ情報を保持します。
        /// </summary>
        private ConstructorInfo itemConstructorInfoFromDataRow;
        /// <summary>
        /// 値の配列から構成要素を生成するコンストラクタ情報を保持します。
        /// </summary>
        private ConstructorInfo itemConstructorInfoFromObjectArray;
        /// <summary>
        /// 列名一覧
        /// </summary>
        private string[] _columnNames;
        /// <summary>
        /// 読み取り専用かどうか
        /// </summary>
        private bool _readOnly = true;

        /// <summary>
        /// <see cref="AccountInfoCollection"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        public AccountInfoCollection() {
            // Throws FormatException when T lacks any of the three required constructors, so a
            // wrong item type fails before the collection is used.
            this.getItemConstructorInfo();
            this._columnNames = new string[0];
        }

        /// <summary>
        /// <see cref="AccountInfoCollection"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="sourceTable">データ ソース</param>
        public AccountInfoCollection(DataTable sourceTable) {
            this.getItemConstructorInfo();
            // スキーマを参照して、カラム情報をキャッシュしておく
            // AccountInfoCollectionItem 側でも必要。
            this.LoadSchema(sourceTable);
            // DefaultView applies the table's current view settings, so rows are read in view
            // order and, by default, deleted rows are skipped. Each row becomes one item through
            // LoadItem.
            foreach (DataRowView row in sourceTable.DefaultView) {
                this.LoadItem(row.Row);
            }
        }

        /// <summary>
        /// <see cref="AccountInfoCollection"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        /// <param name="sourceRows">データ ソース</param>
        public AccountInfoCollection(DataRow[] sourceRows) {
            this.getItemConstructorInfo();
            // The schema comes from the first row's table, so an empty array throws
            // IndexOutOfRangeException. Every row is read by the column names taken from that
            // table.
            this.LoadSchema(sourceRows[0].Table);
            foreach (DataRow row in sourceRows) {
                this.LoadItem(row);
            }
        }

        /// <summary>
        /// データ ソースの項目をコレクションの指定されたインデックスの場所に挿入します。
        /// </summary>
        /// <param name="index">ゼロから始まるインデックスで、<paramref name="item"/>を挿入する場所を示します。</param>
        /// <param name="item">挿入する項目</param>
        protected override void InsertItem(int index, AccountInfoCollectionItem item) {
            // 他のコレクション下の要素の場合は追加しない
            if (item.ParentCollection == null) {
                // An item that already has a parent, in this or another collection, is silently
                // not inserted. The parent link is set only after the base insert succeeds.
                base.InsertItem(index, item);
                item.ParentCollection = this;
            }
        }

        /// <summary>
        /// コレクション内の指定されたインデックスの場所の要素を置き換えます。
        /// </summary>
        /// <param name="index">
        /// 置き換える要素の、0 から始まるインデックス。
        /// </param>
        /// <param name="item">
        /// 指定されたインデックスの場所の要素を置き換えるデータ ソースの項目。
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <para><paramref name="index"/> が 0 未満です。</para>
        ///  -または-
        /// <para><paramref name="index"/> が <see cref="ICollection.Count"/> 以上です。</para>
        /// </exception>
        protected override void SetItem(int index, AccountInfoCollectionItem item) {
            if (index >= 0 && index < this.Items.Count) {
                // The replaced item is detached before the base call. The range check lets an
                // invalid index pass through to the base, which throws
                // ArgumentOutOfRangeException.
                this.Items[index].ParentCollection = null;
            }
            base.SetItem(index, item);
        }

        /// <summary>
        /// 指定されたインデックスのデータ ソースの要素をコレクションから削除します。
        /// </summary>
        /// <param name="index">削除する要素の、0 から始まるインデックス。 </param>
        protected override void RemoveItem(int index) {
            // Same detach-then-remove order as SetItem; an out-of-range index is left for the base
            // to reject.
            if (index >= 0 && index < this.Items.Count) {
                this.Items[index].ParentCollection = null;
            }
            base.RemoveItem(index);
        }

        /// <summary>
        /// データ ソースの全項目をコレクションから削除します。
        /// </summary>
        protected override void ClearItems() {
            // Each item is detached first, so it can be added to another collection after
            // clearing.
            foreach (AccountInfoCollectionItem item in this.Items) {
                item.ParentCollection = null;
            }
            base.ClearItems();
        }

        /// <summary>
        /// 指定したアカウント情報項目を取得します。
        /// </summary>
        /// <param name="other">比較検索対象の <see cref="IAccountInfo"/></param>
        /// <returns>取得する <see cref="IAccountInfo"/></returns>
        public T this[IAccountInfo other] {
            get {
                // Linear search that returns the first item, in collection order, whose CompareTo
                // against other is 0. Columns that are null in other match anything, so a probe
                // with only HW_ID set returns the first item with that HW_ID. Returns null when
                // nothing matches.
                foreach (T item in this.Items) {
                    if ( item.CompareTo(other) == 0 ) {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// コレクションが読み取り専用かどうかを取得または設定します。
        /// </summary>
        public bool ReadOnly {
            get {
                return this._readOnly;
            }
            internal set {
                this._readOnly = value;
            }
        }

        /// <summary>
        /// アカウント情報項目が保持する列名一覧
        /// </summary>
        public virtual string[] ColumnNames {
            get {
                return this._columnNames;
            }
        }

        /// <summary>
        /// <see cref="DataTable"/> のスキーマからカラム情報を取得します。
        /// </summary>
        /// <param name="sourceTable">スキーマ情報の参照元</param>
        protected virtual void LoadSchema(DataTable sourceTable) {
            // Replaces any earlier list with the table's column names in column order.
            this._columnNames = new string[sourceTable.Columns.Count];
            for (int i = 0; i < sourceTable.Columns.Count; i++) {
                this._columnNames[i] = sourceTable.Columns[i].ColumnName;
            }
        }

        /// <summary>
        /// コレクションにデータ ソースをロードします。
        /// </summary>
        /// <param name="sourceRow">データ ソースの行</param>
        protected virtual void LoadItem(DataRow sourceRow) {
            // Calls T's (collection, DataRow) constructor with this as the parent. Add then runs
            // InsertItem, which sets the item's ParentCollection. An exception thrown by the
            // constructor arrives wrapped in TargetInvocationException.
            T item = this.itemConstructorInfoFromDataRow.Invoke(new object[] { this, sourceRow }) as T;
            this.Add(item);
        }

        internal T AddNewItem(object[] values) {
            // Uses T's (collection, object[]) constructor. The base item constructor taking values
            // rejects an array whose length differs from the parent's column count, and that error
            // surfaces here as TargetInvocationException.
            T result = this.itemConstructorInfoFromObjectArray.Invoke(new object[] { this, values }) as T;
            this.Add(result);
            return result;
        }
        /// <summary>
        /// アカウント情報オブジェクトの項目を生成して返します。
        /// </summary>
        /// <returns>
        /// コレクションに含まれる <see cref="AccountInfoCollectionItem"/> オブジェクト
        /// </returns>
        internal T NewItem() {
            // Builds an item through T's single-argument constructor but does not add it, so its
            // ParentCollection stays null.
            return this.itemConstructorInfo.Invoke(new object[] { this }) as T;
        }

        /// <summary>
        /// ちょっとした検査メソッド
        /// <para>ここでのチェック中に例外が発生した場合、</para>
        /// <para>AccountInfoCollectionItem 配下に定義されるクラス(<typeparamref name="T"/>)にちゃんと</para>
        /// <para>コンストラクタが定義されているかどうかを確認してください(何か間違っていると思います)。</para>
        /// </summary>
        private void getItemConstructorInfo() {
            // Only non-public instance constructors are examined, so a public constructor on T
            // never satisfies the check.
            ConstructorInfo[] constInfos = typeof(T).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (ConstructorInfo info in constInfos) {
                ParameterInfo[] paramInfos = info.GetParameters();
                // 第一変数が IAccountInfoCollection 実装型であれば、コンストラクタとして認める
                if (paramInfos.Length >= 1
                    && paramInfos[0].ParameterType.GetInterface(typeof(IAccountInfoCollection).FullName) != null) {
                    // A constructor qualifies when the type of its first parameter implements
                    // IAccountInfoCollection. The slot is chosen by the exact type of the second
                    // parameter, and when two constructors fit one slot, the one found later wins.
                    if (paramInfos.Length == 1) {
                        itemConstructorInfo = info;
                    } else if (paramInfos.Length == 2) {
                        if (paramInfos[1].ParameterType.Equals(typeof(DataRow))) {
                            itemConstructorInfoFromDataRow = info;
                        } else if (paramInfos[1].ParameterType.Equals(typeof(object[]))) {
                            itemConstructorInfoFromObjectArray = info;
                        }
                    }
                }
            }
            //親コレクションのみ、DataRow、object[] を引数とするコンストラクタは
            //定義されていないとダメ
            string excMessage;
            // All three constructors are required, even by a collection that uses only one,
            // because every constructor of this class runs this check.
            if (this.itemConstructorInfo == null
                || this.itemConstructorInfoFromDataRow == null
                || this.itemConstructorInfoFromObjectArray == null) {
                excMessage = string.Format(
                    "コレクションアイテム {0} には、AccountInfoCollection で使用するために必要なコンストラクタが定義されていません。",
                    typeof(T).FullName);
                throw new FormatException(excMessage);
            }
        }
    }
}
