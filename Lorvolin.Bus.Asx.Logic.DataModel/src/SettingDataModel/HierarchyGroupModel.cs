/*
 * Serializable row that places a camera group under a hierarchy node. It holds the node and group
 * IDs, a list position, a display name, a screen count and a detail text. Every property reads and
 * writes its field directly, so integers start at 0 and strings start as null.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region 階層グループモデルクラス

    /// <summary>
    /// 階層グループモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchyGroupModel
    {
        #region Field
        /// <summary>階層グループ選択設定ID</summary>
        private int _hieID;
        /// <summary>グループID</summary>
        private int _groupID;
        /// <summary>順序</summary>
        private int _order;
        /// <summary>グループ名</summary>
        private string _groupName;
        /// <summary>画面数</summary>
        private int _screenCount;
        /// <summary>グループ詳細</summary>
        private string _groupDetail;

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
        /// グループID
        /// </summary>
        public int GroupID
        {
            // Group ID only; the name and detail below are copies carried alongside it, and
            // nothing here keeps them in step with the group's own record.
            get { return _groupID; }
            set { _groupID = value; }
        }


        /// <summary>
        /// 順序
        /// </summary>
        public int ListOfOrder
        {
            // Position within the node's list; this class does not check for uniqueness or
            // contiguity.
            get { return _order; }
            set { _order = value; }
        }


        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName
        {
            // Null until set; nothing here replaces it with an empty string.
            get { return _groupName; }
            set { _groupName = value; }
        }


        /// <summary>
        /// 画面数
        /// </summary>
        public int ScreenCount
        {
            // An unchecked int, so zero or negative screen counts are stored as given.
            get { return _screenCount; }
            set { _screenCount = value; }
        }


        /// <summary>
        /// グループ詳細
        /// </summary>
        public string GroupDetail
        {
            get { return _groupDetail; }
            set { _groupDetail = value; }
        }

        #endregion

    }
    #endregion  
}
