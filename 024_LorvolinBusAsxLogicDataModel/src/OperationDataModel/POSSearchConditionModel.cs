namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class POSSearchConditionModel
    {
        public int InternalSearchConditionID { get; set; }

        public string Title { get; set; }

        public List<POSSearchConditionItemModel> Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }
        /// <summary>
        /// Items starts as an empty list, so a new condition can be added to at once. The setter
        /// still accepts null, after which Items returns null.
        /// </summary>
        private List<POSSearchConditionItemModel> _items = new List<POSSearchConditionItemModel>();

    }

    public class POSSearchConditionItemModel
    {
        public String MainItem { get; set; }

        public SearchType SubItem { get; set; }

        /// <summary>
        /// Value is an untyped object. Its runtime type has to suit the MainItem and SubItem it is
        /// paired with.
        /// </summary>
        public object Value { get; set; }
    }
}
