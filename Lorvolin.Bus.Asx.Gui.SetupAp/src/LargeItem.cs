/*
 * Holds an ordered list of middle-item types and manages the instances built from them.
 * CreateMiddleItemInstances fills the instance list from the types, GetMaximumSize searches those
 * instances by tab name, and DeleteMiddleItemInstances disposes and empties the list. Before
 * creation or after deletion, the size lookup finds nothing and yields an empty size.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Drawing;

    /// <summary>
    /// 大項目クラスです。
    /// </summary>
	public class LargeItem
	{
        #region プライベート変数
        /// <summary>
        /// 中項目格納リストです。(参照のみを行う)
        /// </summary>
        private List<Type> _middleControlTypes;

        /// <summary>
        /// 中項目インスタンス格納リストです。
        /// </summary>
        private List<MiddleItemBase> _middleControlInstances;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="middleItemTypes">中項目一覧</param>
        public LargeItem(Type[] middleItemTypes)
        {
            // 格納リストを初期化します。
            this._middleControlTypes = new List<Type>();
            // The array's types are copied into a list the class owns, keeping their order, which
            // later sets the order of the instances.
            this._middleControlTypes.AddRange(middleItemTypes);

            // 格納リストを初期化します。
            this._middleControlInstances = new List<MiddleItemBase>();
        }

        #region パブリックプロパティ
        /// <summary>
        /// 中項目格納リストプロパティです。
        /// </summary>
        public List<Type> MiddleControlTypes
        {
            // The live list is returned, so changes made by callers affect later instance
            // creation.
            get { return this._middleControlTypes; }
        }

        /// <summary>
        /// 中項目インスタンス格納リストプロパティです。
        /// </summary>
        public List<MiddleItemBase> MiddleControlInstances
        {
            get { return this._middleControlInstances; }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 中項目コントロールインスタンス作成処理です。
        /// </summary>
        public void CreateMiddleItemInstances()
        {
            // ローカル変数宣言
            ConstructorInfo ci;
            MiddleItemBase middleItem;

            // 中項目インスタンスを生成します。
		    foreach (Type cs in this._middleControlTypes) 
            {
                // Only a public parameterless constructor is looked up; a type without one gives
                // null here, and the next line then throws.
                ci = cs.GetConstructor(new Type[] { });
                middleItem = (MiddleItemBase)ci.Invoke(null);

                if (!middleItem.Equals(null))
                {
                    // Instances are appended without clearing first, so a second call before
                    // deletion adds a second set.
                    this._middleControlInstances.Add(middleItem);
                }
		    }
        }

        /// <summary>
        /// 中項目コントロールインスタンス削除処理です。
        /// </summary>
        public void DeleteMiddleItemInstances()
        {
            // 後始末
            foreach (MiddleItemBase mi in this._middleControlInstances)
            {
                // Each instance is disposed before the list is cleared, so no instance is dropped
                // from the list without being disposed.
                mi.Dispose();
            }

            // 格納リストをクリアします。
            this._middleControlInstances.Clear();
        }

        /// <summary>
        /// 大項目と連携するサポートコントロールの最大サイズを取得します。
        /// </summary>
        /// <param name="tabName">タブ名</param>
        /// <returns>サイズ</returns>
        public Size GetMaximumSize(string tabName)
        {
            Size middleItemSize;

            // The first instance whose tab name matches wins; for example, two matches of 100x50
            // and 200x80 return 100x50.
            foreach (MiddleItemBase mi in this._middleControlInstances)
            {
                if (mi.TabName.Equals(tabName))
                {
                    middleItemSize = mi.Size;

                    return middleItemSize;
                }
            }

            // No matching tab, or no instances at all, gives an empty size.
            return new Size(0, 0);
        }
        #endregion
	}
}
