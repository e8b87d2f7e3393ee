/*
 * Groups one or more video ActiveX controls under an equipment ID and area number. Each
 * constructor seeds the list with one control, the two-argument one using area 0, and the public
 * list can be extended afterwards.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public class VideoCtrs{
        public int EquipmentId;
        public int AreaNo;
        public List<FW.Equipments.IVideoActiveX> iVideoActiveX = new List<FW.Equipments.IVideoActiveX>();
        public VideoCtrs(int equipmentId,int areaNo, FW.Equipments.IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            AreaNo = areaNo;
            iVideoActiveX.Add(iVideo);
        }
        public VideoCtrs(int equipmentId,FW.Equipments.IVideoActiveX iVideo)
        {
            EquipmentId = equipmentId;
            AreaNo = 0;
            iVideoActiveX.Add(iVideo);
        }
    }
}
