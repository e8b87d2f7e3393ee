using System;
using System.Runtime.InteropServices;

/// <summary>
/// Pack = 1 keeps the fields back to back with no padding, giving a fixed 10-byte header: four
/// marker bytes, a 2-byte info length and a 4-byte data length.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PLAYER_FRAME_HEADER {
    /// <summary>
    /// VersionFirstCharacter = 'V'
    /// </summary>
    public Byte V;

    /// <summary>
    /// VersionSecondCharacter = 'A'
    /// </summary>
    public Byte A;

    /// <summary>
    /// VersionThirdCharacter = 'V'
    /// </summary>
    public Byte V2;

    /// <summary>
    /// InfoCharacter = 'I'
    /// </summary>
    public Byte I;

    /// <summary>
    /// Player Info Mssage Length (Byte)
    /// </summary>
    public Int16 infoLength;

    /// <summary>
    /// Audio - Video Packet Length (Byte)
    /// </summary>
    public Int32 dataLength;
}
