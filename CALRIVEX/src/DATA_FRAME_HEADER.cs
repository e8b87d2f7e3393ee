using System;
using System.Runtime.InteropServices;

/// <summary>
/// 파일 상세정보창에서 사용하는 프레임 헤더구조
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DATA_FRAME_HEADER {
    /// <summary>
    /// VersionFirstCharacter = 'V'
    /// </summary>
    public Byte V;

    /// <summary>
    /// VersionSecondCharacter = 'A'
    /// </summary>
    public Byte A;

    /// <summary>
    /// DataSize Of Total Packet.
    /// </summary>
    public Int32 TotalLength;

    /// <summary>
    /// CameraID
    /// </summary>
    public int CameraID;

    /// <summary>
    /// StreamingModeType = 
    /// 0(LiveModeA) : 녹화상태를 제외한 실시간 연결
    /// 1(LiveModeB) : 녹화상태에대하여 지연없이 수신
    /// 2(PlaybackMode) : 과거
    /// </summary>
    public Byte StreamingMode;

    /// <summary>
    /// Key #i frame(I FRAME) is 1, P frame is 0
    /// </summary>
    public Byte KeyFlag;

    /// <summary>
    /// ImageWidth
    /// </summary>
    public Int16 FrameWidth;

    /// <summary>
    /// ImageHeight
    /// </summary>
    public Int16 FrameHeight;

    /// <summary>
    /// MD(V4.5.0.0 후부터 지원)
    /// </summary>
    public Int16 MotionTime;
}
