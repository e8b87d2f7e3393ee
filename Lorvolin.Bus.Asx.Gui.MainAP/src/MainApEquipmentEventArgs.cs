/*
 * Carries camera and equipment identifiers for an equipment event as an immutable EventArgs
 * payload, with the constructor copying six values into private fields and each property returning
 * one of them unchanged.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    //エクイップメントイベントの引数を基底とする
    public class MainApEquipmentEventArgs : EventArgs
    {
        private string _cameraName;
        private int _cameraId;
        private int _cameraCh;
        private string _equipmentName;
        private int _equipmentId;
        private int _equipmentType;

        /// <summary>
        /// Values are fixed at construction. All properties are read-only.
        /// </summary>
        public MainApEquipmentEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType)
        {
            // No argument is checked, so null names and any integer, including zero or negative
            // IDs, are stored exactly as given.
            _cameraName = cameraName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _equipmentName = equipmentName;
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
        }

        public string CameraName
        {
            get { return _cameraName; }
        }

        public int CameraId
        {
            get { return _cameraId; }
        }

        public int CameraCh
        {
            get { return _cameraCh; }
        }

        public string EquipmentName
        {
            get { return _equipmentName; }
        }

        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        /// <summary>
        /// Returns the raw integer as passed, since no mapping to any enumeration happens here.
        /// </summary>
        public int EquipmentType
        {
            get { return _equipmentType; }
        }
    }
}
