/*
 * Describes one camera stream and links it to a parent camera through ParentCameraID, with
 * IsPrimary and IsCropped held as ints. Both constructors set only CameraID, ParentCameraID,
 * IsPrimary and IsCropped.
 */
using System;

namespace CALRIVEX.Lib.VIApi {
    public class MultiStreamCameraInfo {
        public uint CameraID;
        public uint ParentCameraID;
        public int IsPrimary;
        public int IsCropped;

        public string CameraName;
        public uint DeviceID;
        public int Format;
        public int WidthResolution;
        public int HeightResolution;
        public int Quality;
        public int PTZ;
        public int Framerate;
        public string Type;
        public int IsCameraEnabled;
        public uint Ch;

        public MultiStreamCameraInfo() {
            this.CameraID = 0;
            this.IsPrimary = 0;
            this.ParentCameraID = 0;
            this.IsCropped = 0;
        }

        /// <summary>
        /// Copies just those four fields, so CameraName, Type and the other fields stay null or 0
        /// in the copy.
        /// </summary>
        public MultiStreamCameraInfo(MultiStreamCameraInfo info) {
            this.CameraID = info.CameraID;
            this.IsPrimary = info.IsPrimary;
            this.ParentCameraID = info.ParentCameraID;
            this.IsCropped = info.IsCropped;
        }
    }
}
