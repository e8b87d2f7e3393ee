using System;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages
{
    /// <summary>Asks the host to play a camera of a face matching server.</summary>
    public class clsVideoControlEventArgs : EventArgs
    {
        public clsVideoControlEventArgs(int equipmentId, string guid, int camId, DateTime? playTime)
        {
            EquipmentId = equipmentId;
            GuId = guid;
            CamId = camId;
            PlayTime = playTime;
        }

        /// <summary>Equipment ID of the face matching server.</summary>
        public int EquipmentId { get; private set; }
        /// <summary>GUID of the camera on the server.</summary>
        public string GuId { get; private set; }
        public int CamId { get; private set; }
        /// <summary>Time to play from (null: now).</summary>
        public DateTime? PlayTime { get; private set; }
    }

    public delegate void VideoControlEventHandler(object sender, clsVideoControlEventArgs e);
}
