/*
 * Holds one row of the report-type ID file: its ID, its display text and the related type IDs, all
 * set once in the constructor.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// レポート種別IDファイル（CSV）の1行：ID、表示文字列、対応する種別IDの一覧
    /// </summary>
    public class IdInfo
    {
        private readonly int _id;
        private readonly string _name;
        private readonly List<int> _alarmTypeIdList;

        public IdInfo(int id, string name, List<int> alarmTypeIdList)
        {
            _id = id;
            _name = name;
            // A null list becomes an empty one, so AlarmTypeIdList is never null; the getter hands
            // out this same list, so its contents can still be changed by callers.
            _alarmTypeIdList = alarmTypeIdList ?? new List<int>();
        }

        /// <summary>ID</summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>表示文字列</summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>対応する種別IDの一覧</summary>
        public List<int> AlarmTypeIdList
        {
            get { return _alarmTypeIdList; }
        }
    }
}
