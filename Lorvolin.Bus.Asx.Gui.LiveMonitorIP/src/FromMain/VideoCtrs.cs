/*
 * Pairs an equipment ID and an area number with a list of IVideoActiveX objects; each constructor
 * puts the one object it is given into the list, and the two-argument constructor sets AreaNo to
 * 0.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Equipments;

/// <summary>
/// メインから返却されるIVideoCtrl
/// </summary>
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public class VideoCtrs
    {
        public int EquipmentId;
        public int AreaNo;
        public List<IVideoActiveX> iVideoActiveX = new List<IVideoActiveX>();

        public VideoCtrs(int equipmentId, int areaNo, IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            AreaNo = areaNo;
            iVideoActiveX.Add(iVideo);
        }
        public VideoCtrs(int equipmentId, IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            AreaNo = 0;
            iVideoActiveX.Add(iVideo);
        }
    }
}
