/*
 * Names one piece of equipment and the camera ids to search on it. The id can be read and written.
 * The camera list is created with the object and has only a getter, so callers fill it in place
 * and cannot replace it or set it to null.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索機器IDリストクラス（機器・カメラ情報取得）
    /// </summary>
    public class SearchTargetEquipmentInfo
    {
        private int _equipmentId;
        private Collection<int> _targetCameraIdList = new Collection<int>();

        public SearchTargetEquipmentInfo()
        {
        }

        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        public Collection<int> TargetCameraIdList
        {
            get { return _targetCameraIdList; }
        }
    }
}
