// Stand-in for the outside video-server SDK (client library) that 045 CALRIVEX.Lib.VIApi calls:
// request headers, serialization, server/camera metadata types and the per-minute recording map.
// The stand-in server in stubs/VideoServerStandIn speaks the same framing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;

namespace Videoinsight.LIB
{
    public static class VITypes
    {
        public enum ClientType : byte
        {
            Lib = 1,
            ContolCenter = 2,
        }

        public enum CommandCodes : int
        {
            CC_Login = 1,
            CC_LiveControl = 2,
            CCLS_PlayBack = 3,
            CmdC_Action = 4,
            QCC_DVR_DATETIME_Tracker_Per_Day = 5,
            QQQCC_DVR_GetRecordInformation = 6,
            QQQQCC_DVR_GetMotionDetectInformation = 7,
            Debug_DVRCacheFramePlaybackVideoFileInfoFrom_DATETIME = 8,
            COC_DVRCachedFrameExport_RequestSQLWithResponse = 9,
            COC_Server_CheckResponseSoftware = 10,
            COC_Camera_GetCameraInformations = 11,
            // Used by TimeRangeClipWebClientNonActiveX.
            CCLS_ClipFileList = 12,
            CCLS_ClipFileData = 13,
        }

        public enum KeyFrameFlag : byte
        {
            KNone = 0,
            KeyFrame = 1,
        }

        public enum StreamingMode : byte
        {
            JPEG = 0,
            MPEG4 = 1,
            H264 = 2,
        }

        public enum ResponseCodes : int
        {
            RC_OK = 0,
            RC_Server_LoginFailed = 1,
            RC_Server_UserHasNoRights_EXP_Playback = 2,
        }
    }

    /// <summary>Request sent to the server: command, credentials, cookie and one argument object.</summary>
    [Serializable]
    public class ClientRequestHeader
    {
        public VITypes.CommandCodes CommandCode;
        public string UID;
        public string PWD;
        public int CookieID;
        public int CTKs;
        public object m_obj;
    }

    [Serializable]
    public class CommonCMDHeader
    {
        public int IntParameter1;
        public int IntParameter2;
        public int IntParameter3;
        public string StrParameter1;
        public string StrParameter2;
        public string StrParameter3;
    }

    [Serializable]
    public class DataRequestHeader
    {
        public VITypes.StreamingMode StreamingMode;
        public int[] CameraList;
        public bool Use2ndStream;
    }

    [Serializable]
    public class GeneralResponse
    {
        public VITypes.ResponseCodes ResponseCode;
        public string Message;
    }

    public static class VI
    {
        /// <summary>
        /// Frames a request: client type byte, little-endian length (payload + 4), then the
        /// serialized ClientRequestHeader.
        /// </summary>
        public static byte[] SetRequestHeaderObj(VITypes.ClientType cltype, VITypes.CommandCodes cmd, string user, string pass, int connToken, object obj)
        {
            ClientRequestHeader h = new ClientRequestHeader();
            h.CommandCode = cmd;
            h.UID = user;
            h.PWD = pass;
            h.CookieID = connToken;
            h.m_obj = obj;
            byte[] body = VISerialization.SerializeToArray(h);
            byte[] pkt = new byte[body.Length + 5];
            pkt[0] = (byte)cltype;
            BitConverter.GetBytes(body.Length + 4).CopyTo(pkt, 1);
            body.CopyTo(pkt, 5);
            return pkt;
        }

        public static IPAddress GetFirstIPv4(IPAddress[] addresses)
        {
            if (addresses == null)
                return null;
            foreach (IPAddress a in addresses)
            {
                if (a.AddressFamily == AddressFamily.InterNetwork)
                    return a;
            }
            return addresses.Length > 0 ? addresses[0] : null;
        }

        /// <summary>
        /// True when the frames asked for (cameras x speed) exceed what full-rate decoding of four
        /// streams allows; then only key frames are requested.
        /// </summary>
        public static bool SPKeyFrameOnly(int cameraCount, float speed)
        {
            return Math.Abs(speed) * cameraCount > 4.0f;
        }
    }

    public static class VISerialization
    {
        public static byte[] SerializeToArray(object o)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, o);
                return ms.ToArray();
            }
        }

        public static object DeserializeObject(byte[] data, int offset, int length)
        {
            using (MemoryStream ms = new MemoryStream(data, offset, length))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }

    /// <summary>Login answer: the server and its cameras.</summary>
    [Serializable]
    public class Server
    {
        public string ServerName;
        public string Version;
        public int DefaultPort;
        public ServerCameras Cameras = new ServerCameras();
    }

    [Serializable]
    public class ServerCameras
    {
        public List<CameraInformation> Items = new List<CameraInformation>();
        public RegistrationInformation RegistrationInformation = new RegistrationInformation();

        public int Count
        {
            get { return Items.Count; }
        }

        public CameraInformation GetCameraID(int id)
        {
            return Items.Find(c => c.ID == id);
        }
    }

    [Serializable]
    public class RegistrationInformation
    {
        public string MACAddress;
    }

    [Serializable]
    public class ServerInformation
    {
        public long ID;
        public string Name;
        public string Version;
        /// <summary>"name;offset minutes", e.g. "Tokyo;540".</summary>
        public string TimeZoneInfo;
    }

    [Serializable]
    public class CameraInformation
    {
        public int ID;
        public string Name;
        public int cameraNumber;
        public string FourCC;
        public int FrameRate;
        public int FrameWidth;
        public int FrameHeight;
        public bool Active;
        public bool IsPTZ;
        public string Description;
        public string IPAddress;
        public string UserName;
        public string Password;
        public int HTTPPort;
    }

    [Serializable]
    public class IPCPreset
    {
        public int PresetID;
        public string PresetName;
    }

    public class CommandChannel
    {
        [Serializable]
        public class VideoSpan
        {
            public string StartingFile;
            public string EndingFile;
        }
    }

    /// <summary>Recording map of one day: bit i (LSB first) of byte i / 8 is minute i.</summary>
    public static class DayMinuteTicker
    {
        public static bool[] ParseDayMinuteTickerToBooleanAry(byte[] ticker)
        {
            bool[] minutes = new bool[1440];
            for (int i = 0; i < minutes.Length && i / 8 < ticker.Length; i++)
            {
                minutes[i] = (ticker[i / 8] & (1 << (i % 8))) != 0;
            }
            return minutes;
        }
    }
}
