using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// データベースアクセス用の検索のタイプ
    /// （一定時間内のデータを引っ張ってくるとき用）
    /// 指定の装置が有効かどうかはこれとは別の引数で指定する
    /// </summary>
    [CLSCompliant(false)]
    public enum SearchType : byte
    {
        /// <summary>検索対象外</summary>
        None = 0x00,

        /// <summary>指定した時間と等しいデータを検索</summary>
        Equal = 0x01,

        /// <summary>指定した時間よりも大きい物を検索（より未来）</summary>
        More = 0x02,

        /// <summary>指定した時間よりも小さい物を検索（より過去）</summary>
        Below = 0x03,

        /// <summary>指定した時間と等しいかより大きい物を検索（指定時刻を含んだより未来）</summary>
        Over = 0x04,

        /// <summary>指定した時間と等しいかより小さい物を検索（指定時刻を含んだより過去）</summary>
        Less = 0x05,

        /// <summary>指定した時間と等しくない物を検索（指定時刻以外の全て）</summary>
        NotEqual = 0x06,

        // POS search conditions (065 POSComponent/SqlPOSInfo, 009/017 PosListControl): the
        // comparison of a condition item (POSSearchConditionItemModel.SubItem).
        NONE = None, NON = None, EQUAL = Equal, NOT_EQUAL = NotEqual,
        MORE_THAN = More, OVER_EQUAL = More, OVER = Over, LESS_THAN = Below, LESS = Below, LESS_EQUAL = Less,
        CONTAIN = 0x07, RANGE = 0x08,
        // Wildcard forms of a text value: "*x*", "*x", "x*", "x?y", "x".
        BOTH = 0x09, BACKWARD = 0x0A, FORWARD = 0x0B, SIMPLE = 0x0C, COMPLETE = 0x0D,
        // The console's (017) POS list names for the numeric comparisons (">" More, "≥" Over, "<" Below, "≤" Less).
        GREATER = More, GREATER_EQUAL = Over, SearchTypeEqual = Equal, SearchTypeNotEqual = NotEqual,
        SearchTypeGreater = More, SearchTypeGreaterEqual = Over, SearchTypeLess = Below, SearchTypeLessEqual = Less,
    }
}
