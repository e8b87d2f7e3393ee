/*
 * Serializable pair of a camera's integer ID and a string identifier, used as the item type of the
 * per-key camera lists in the linkage model.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 連動カメラ情報クラス
    /// </summary>
    [Serializable]
    public class LinkageCamData
    {
        #region Field
        /// <summary>カメラID</summary>
        private int _cameraID;
        /// <summary>カメラガイドID</summary>
        private string _guid;
        #endregion

        #region Property
        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }
        /// <summary>
        /// カメラガイドID
        /// </summary>
        public string GUID
        {
            // Held as a string and not parsed, so any text, including an empty string, is
            // accepted.
            get { return _guid; }
            set { _guid = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LinkageCamData()
        {
        }
        /// <summary>
        /// Sets both fields in one step; the parameterless constructor instead leaves CameraID at 0
        /// and GUID null.
        /// </summary>
        public LinkageCamData(int cameraID, string guid)
        { 
            _cameraID = cameraID;
            _guid = guid;
        }
        #endregion
    }
}
