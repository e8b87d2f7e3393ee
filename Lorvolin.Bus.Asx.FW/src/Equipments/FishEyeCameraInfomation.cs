/*
 * Holds one FishEyeCameraInfo entry from FishEyeCamera.xml: a display catalog name and an integer
 * type. FishEyeCameraManager.Load builds each entry through the constructor, and FishEyeInfoList
 * exposes them. Both properties are settable, so an entry taken from that list can be changed in
 * place.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 魚眼カメラ情報を持つクラス
    /// </summary>
    public class FishEyeCameraInfomation
    {
        /// <summary>機材名の表示</summary>
        private string _dispCatalog;
        /// <summary>魚眼フラグの種別</summary>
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
        /// 魚眼フラグの種別を返す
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
        /// <param name="type">魚眼フラグの種別</param>
        public FishEyeCameraInfomation(string dispCatalogName, int type)
        {
            _dispCatalog = dispCatalogName;
            _type = type;
        }
    }
}
