/*
 * Serializable row linking a device ID and a serial number to a POS number and a camera ID.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// POS連動カメラ設定
    /// </summary>
    [Serializable]
    public class POSLinkageCameraModel
    {
        #region Field

        /// <summary>機器ID</summary>
        private int _eqID;
        /// <summary>通し番号</summary>
        private int _no;
        /// <summary>POS番号</summary>
        private int _posNo = -1;
        /// <summary>カメラID</summary>
        private int _cameraID;
        
        #endregion

        #region Property

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID
        { 
            get { return _eqID; } 
            set { _eqID = value; }
        }

        /// <summary>
        /// 通し番号
        /// </summary>
        public int No
        { 
            // Reads 0 until set; this class does not enforce uniqueness per device.
            get { return _no; } 
            set { _no = value; }
        }
        
        /// <summary>
        /// POS番号
        /// </summary>
        public int POSNumber
        { 
            // Starts at -1, unlike the other fields, which start at 0, so a reader can tell an
            // unassigned POS number from POS number 0.
            get { return _posNo; } 
            set { _posNo = value; }
        }
        
        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        { 
            get { return _cameraID; } 
            set { _cameraID = value; }
        }
        
        #endregion
    }
    
}
