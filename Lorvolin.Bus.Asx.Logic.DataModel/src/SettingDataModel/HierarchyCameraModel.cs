/*
 * Serializable row linking a hierarchy node ID to a camera ID, with an integer position; all three
 * start at 0 and are stored without checks.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region 階層カメラモデルクラス

    /// <summary>
    /// 階層カメラモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchyCameraModel
    {
        #region Field
        /// <summary>階層グループ選択設定ID</summary>
        private int _hieID;
        /// <summary>カメラID</summary>
        private int _camID;
        /// <summary>順序</summary>
        private int _order;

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
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _camID; }
            set { _camID = value; }
        }


        /// <summary>
        /// 順序
        /// </summary>
        public int ListOfOrder
        {
            // Sort key within a node; this class does not prevent duplicates or gaps.
            get { return _order; }
            set { _order = value; }
        }

        #endregion
    }
    #endregion
}
