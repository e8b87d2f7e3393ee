/*
 * Holds one alarm row for a WinForms ListView: camera id, channel and name, equipment id and name,
 * and an AsDateTime. All of these are fixed at construction and read back through getter-only
 * properties, so a handler can tell where a selected row came from.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    [Serializable]
    public class AlarmListItem:ListViewItem
    {

        private int _cameraId;
        private int _cameraCh;
        private string _cameraName;

        private int _equipmentId;
        private string _equipmentName;

        private AsDateTime _asDateTime;

        /// <summary>
        /// Calls ListViewItem's parameterless constructor, so the row's visible text and subitems
        /// stay empty until the caller fills them; the values given here live only in the private
        /// fields.
        /// </summary>
        public AlarmListItem(int cameraId, int cameraCh, string cameraName,
            int equipmentId, string equipmentName, AsDateTime asDateTime)
        {
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _cameraName = cameraName;

            _equipmentId = equipmentId;
            _equipmentName = equipmentName;

            _asDateTime = asDateTime;
        }

        public int CameraId
        {
            get { return _cameraId; }
        }
        public int CameraCh
        {
            get { return _cameraCh; }
        }
        public string Cameraname
        {
            get { return _cameraName; }
        }

        public int EquipmentId
        {
            get { return _equipmentId; }
        }
        public string EquipmentName
        {
            get { return _equipmentName; }
        }

        public AsDateTime AsDateTime
        {
            get { return _asDateTime; }
        }
    }
}
