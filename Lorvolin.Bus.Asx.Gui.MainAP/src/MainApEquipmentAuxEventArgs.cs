/*
 * Event data for an equipment aux operation. It adds an aux number and a boolean operation type to
 * the camera and equipment values taken by MainApEquipmentEventArgs, and all of them are fixed at
 * construction.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    //エクイップメントイベント

    public class MainApEquipmentAuxEventArgs : MainApEquipmentEventArgs
    {
        private int _auxNo;
        private bool _auxOperationType;

        public MainApEquipmentAuxEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType, int auxNo, bool auxOpretionType)
            : base(cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType)
        {
            _auxNo = auxNo;
            _auxOperationType = auxOpretionType;
        }

        public int AuxNo
        {
            get { return _auxNo; }
        }
        public bool AuxOperationType
        {
            get { return _auxOperationType; }
        }
    }
}
