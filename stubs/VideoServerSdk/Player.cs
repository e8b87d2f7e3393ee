// Stand-in for the playback part of the outside video-server SDK that 045 calls: playback
// command requests, their framing, and the playback frame header.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Videoinsight.LIB.VISPlayer
{
    public enum SPCommandRequestCode : int
    {
        AddingCameraRequest = 1,
        AddingCameraRequest_withKeyFrameOnly = 2,
        RestartingStream = 3,
        ChangingPlaySpeed = 4,
        PausingSend = 5,
        ContinuousSend = 6,
    }

    [Serializable]
    public class SPCommandRequest
    {
        public SPCommandRequestCode CommandRequestCode;
        public float PlaySpeed = 1.0f;
        public object RequestObject;
    }

    [Serializable]
    public class SPCommandRequest_ServerControl
    {
        public DateTime StartTime;
        public bool KeyOnly;
        public List<int> CameraList;
    }

    /// <summary>Type of a playback packet, the Int16 that follows PLAYER_FRAME_HEADER.</summary>
    public enum PacketInfoType : short
    {
        None = 0,
        Header = 1,
        EssenseEos = 2,
        EssenseError = 3,
        VidoeInformation = 4,
        Quit = 5,
        CompletePeriod = 6,
        QuitNoClear = 7,
    }

    /// <summary>Video frame header of a playback packet.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SPHeader_Video
    {
        public int CameraID;
        public short FrameWidth;
        public short FrameHeight;
        public byte StreamingMode;
        public byte KeyFlag;
        public long FrameTimeTicks;

        public bool IsKey
        {
            get { return KeyFlag != 0; }
        }

        public DateTime FrameTime
        {
            get { return new DateTime(FrameTimeTicks); }
        }
    }

    /// <summary>Frames a command for the playback command channel: Int32 length, then the data.</summary>
    public class GeneralPacker
    {
        public void PackData(byte[] data, int dataOffset, int dataLength, ref byte[] sendbuf, ref int offset, ref int sendlen)
        {
            sendbuf = new byte[dataLength + 4];
            BitConverter.GetBytes(dataLength).CopyTo(sendbuf, 0);
            Array.Copy(data, dataOffset, sendbuf, 4, dataLength);
            offset = 0;
            sendlen = sendbuf.Length;
        }
    }
}
