/*
 * Holds one MicLinkageInfo entry from FishEyeCamera.xml, built by FishEyeCameraManager.Load.
 * IsMicLinkableCamera looks for DispCatalog as a substring of a display name and takes Type as the
 * verdict: any nonzero value means linkable, and 0 means not, overriding the default.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// マイク連動可能カメラ情報を持つクラス
    /// </summary>
    public class FishEyeCameraMicLinkageInformation
    {
        /// <summary>機材名の表示</summary>
        private string _dispCatalog;
        /// <summary>マイク連動フラグの種別</summary>
        private int _type;

        /// <summary>
        /// 機材名の表示を返す
        /// </summary>
        public string DispCatalog
        {
            get { return _dispCatalog; }
            set { _dispCatalog = value; }
        }

        /// <summary>
        /// マイク連動フラグの種別を返す
        /// </summary>
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dispCatalogName">機材名の表示</param>
        /// <param name="type">マイク連動フラグの種別</param>
        public FishEyeCameraMicLinkageInformation(string dispCatalogName, int type)
        {
            _dispCatalog = dispCatalogName;
            _type = type;
        }
    }
}
