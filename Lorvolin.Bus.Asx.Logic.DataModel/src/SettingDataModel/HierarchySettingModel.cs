/*
 * Serializable node of a selection hierarchy. It holds the node's own ID, its parent's ID, a list
 * position, a name and a detail text, with direct field access and no validation.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region 階層選択設定モデルクラス

    /// <summary>
    /// 階層選択設定モデルクラス
    /// </summary>
    [Serializable]
    public class HierarchySettingModel
    {
        #region Field
        /// <summary>階層グループ選択設定ID</summary>
        private int _hieID;
        /// <summary>親階層ID</summary>
        private int _parentID;
        /// <summary>リスト順序</summary>
        private int _order;
        /// <summary>ノード名</summary>
        private string _nodeName;
        /// <summary>ノード詳細</summary>
        private string _nodeDetail;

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
        /// 親階層ID
        /// </summary>
        public int ParentID
        {
            // A node refers to its parent only by ID. This class does not check that the parent
            // exists or that the links form no cycle, and a new instance has ParentID 0.
            get { return _parentID; }
            set { _parentID = value; }
        }


        /// <summary>
        /// リスト順序
        /// </summary>
        public int ListOfOrder
        {
            // Position among siblings; duplicates are not rejected here.
            get { return _order; }
            set { _order = value; }
        }


        /// <summary>
        /// ノード名
        /// </summary>
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }


        /// <summary>
        /// ノード詳細
        /// </summary>
        public string NodeDetail
        {
            get { return _nodeDetail; }
            set { _nodeDetail = value; }
        }

        #endregion

    }
    #endregion  
}
