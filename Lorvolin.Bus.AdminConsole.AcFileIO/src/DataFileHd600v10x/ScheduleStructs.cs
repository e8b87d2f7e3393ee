/*
 * Two explicit 16-byte layouts over one schedule entry, applied through pointers into the raw file
 * buffer. The first covers the camera and manual/scheduled fields in bytes 0..5, and the second
 * covers the pre/post event fields in bytes 8..14.
 */
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v10x
{
    /// <summary>
    /// 予約録画のカメラ単位レコード（先頭）と、その後に続く 16 バイトの時間帯エントリ。
    /// 同じバイト列をカメラ側（解像度・最大レート・時間帯の先頭）と時間帯側（手動／予約の
    /// レートと画質）の両方から読むため、フィールドは重ねて配置する。
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct S_SETUP_SCHEDULEREC
    {
        /// <summary>
        /// Resolution shares byte 0 with RateManual, MaxRecRate shares byte 1 with QualityManual,
        /// and CamSchedule0 shares byte 4 with RateSchedule; which name applies depends on the kind
        /// of entry being read.
        /// </summary>
        [FieldOffset(0)] public byte Resolution;
        /// <summary>
        /// Signed, unlike QualityManual at the same offset, so a raw 0xFF reads as -1 here and as
        /// 255 there.
        /// </summary>
        [FieldOffset(1)] public sbyte MaxRecRate;
        [FieldOffset(4)] public byte CamSchedule0;

        [FieldOffset(0)] public byte RateManual;
        [FieldOffset(1)] public byte QualityManual;
        [FieldOffset(4)] public byte RateSchedule;
        [FieldOffset(5)] public byte QualitySchedule;
    }

    /// <summary>
    /// 時間帯エントリのイベント録画（前／後）部分
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct S_SETUP_SCHEDULEREC2
    {
        /// <summary>
        /// Bytes 0..7, 11, 13 and 15 are not mapped by this struct.
        /// </summary>
        [FieldOffset(8)] public byte PreRate;
        [FieldOffset(9)] public byte PreQuality;
        [FieldOffset(10)] public byte PreTime;
        [FieldOffset(12)] public byte PostRate;
        [FieldOffset(14)] public byte PostTime;
    }
}
