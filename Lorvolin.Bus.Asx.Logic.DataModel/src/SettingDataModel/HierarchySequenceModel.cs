/*
 * Serializable row that places a sequence under a hierarchy node. It holds the node and sequence
 * IDs, a list position, a name and a detail text. Each property is a direct field pass-through, so
 * integers start at 0 and strings start as null.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region 階層シーケンスモデルクラス

    /// <summary>
    /// 階層シーケンスモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchySequenceModel
    {
        #region Field
        /// <summary>階層グループ選択設定ID</summary>
        private int _hieID;
        /// <summary>シーケンスID</summary>
        private int _sequenceID;
        /// <summary>順序</summary>
        private int _order;
        /// <summary>シーケンス名</summary>
        private string _sequenceName;
        /// <summary>シーケンス詳細</summary>
        private string _sequenceDetail;

        #endregion

        #region Property

        /// <summary>
        /// 階層グループ選択設定ID
        /// </summary>
        public int HierarchyID
        {
            get { return _hieID; }
            set { _hieID = value; }
        }

        /// <summary>
        /// シーケンスID
        /// </summary>
        public int SequenceID
        {
            // Sequence ID only; the name and detail below are carried alongside it, and nothing
            // here keeps them in step with the sequence itself.
            get { return _sequenceID; }
            set { _sequenceID = value; }
        }


        /// <summary>
        /// 順序
        /// </summary>
        public int ListOfOrder
        {
            // Position within the node's list, with no uniqueness or range check here.
            get { return _order; }
            set { _order = value; }
        }


        /// <summary>
        /// シーケンス名
        /// </summary>
        public string SequenceName
        {
            get { return _sequenceName; }
            set { _sequenceName = value; }
        }


        /// <summary>
        /// シーケンス詳細
        /// </summary>
        public string SequenceDetail
        {
            // Null until set, like the sequence name.
            get { return _sequenceDetail; }
            set { _sequenceDetail = value; }
        }
        #endregion 

    }
    #endregion  
}
