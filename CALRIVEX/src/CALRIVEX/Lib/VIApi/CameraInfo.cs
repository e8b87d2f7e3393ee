/*
 * Holds one camera's settings as public mutable fields, with a constructor that sets empty
 * defaults and a copy constructor that duplicates another instance field by field.
 */
namespace CALRIVEX.Lib.VIApi
{
    public class CameraInfo
    {
        /// <summary>
        /// Format is stored as a plain int, so it can hold values outside 0–5; check the range
        /// before casting to FormatType, e.g. a stored 5 maps to H264 while 6 has no name.
        /// </summary>
        public enum FormatType
        {
            JPEG = 0,
            MPEG1 = 1,
            MPEG2 = 2,
            H263 = 3,
            MPEG4 = 4,
            H264 = 5,
        }

        public string CameraName;
        public int CameraID;
        public int DeviceID;
        public int Format;
        public int WidthResolution;
        public int HeightResolution;
        public int Quality;
        public int PTZ;
        public int Framerate;
        public string Type;
        public int IsCameraEnabled;
        public uint Ch;

        public CameraInfo()
        {
            this.CameraName = "";
            this.CameraID = 0;
            this.DeviceID = 0;
            this.Format = 0;
            this.WidthResolution = 0;
            this.HeightResolution = 0;
            this.Quality = 0;
            this.PTZ = 0;
            this.Framerate = 0;
            this.Type = "";
            this.IsCameraEnabled = 0;
            this.Ch = 0;
        }

        /// <summary>
        /// Copies all twelve fields. Strings are immutable, so the copy is independent of the
        /// source, and a null info throws NullReferenceException on the first field access.
        /// </summary>
        public CameraInfo(CameraInfo info)
        {
            this.CameraName = info.CameraName;
            this.CameraID = info.CameraID;
            this.DeviceID = info.DeviceID;
            this.Format = info.Format;
            this.WidthResolution = info.WidthResolution;
            this.HeightResolution = info.HeightResolution;
            this.Quality = info.Quality;
            this.PTZ = info.PTZ;
            this.Framerate = info.Framerate;
            this.Type = info.Type;
            this.IsCameraEnabled = info.IsCameraEnabled;
            this.Ch = info.Ch;
        }
    }
}
