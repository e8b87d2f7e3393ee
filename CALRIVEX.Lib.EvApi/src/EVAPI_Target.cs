/*
 * Native-interop record for a storage target: enablement, type and percent, address and
 * mount-point strings, gigabyte capacity figures, archived megabytes and several 64-bit time
 * values. Pack = 1 puts each long directly after the preceding uint with no alignment padding, so
 * field offsets must match the native side byte for byte. Connection state is reported separately
 * through EVAPI_TargetStatus.
 */
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_Target
    {
        public uint cb;
        public int enabled;
        public int type;
        public int percent;

        public System.IntPtr address; // NUL-terminated UTF-8 string
        public uint cbAddress;

        public System.IntPtr mountPoint; // NUL-terminated UTF-8 string
        public uint cbMountPoint;

        public uint gbUsed; // In gigabytes
        public uint gbTotal; // In gigabytes
        public uint gbFree; // In gigabytes

        public long tmOldest;
        public long tmPrematureDelete;
        public long tmTaskBegin;
        public long tmTaskEnd;
        public long tmHourBegin;
        public long tmHourEnd;
        public long tmHourCurrent;
        public uint mbArchived;
        public long dtmContentAge;

    }

    // Target status as an integer
    public enum EVAPI_TargetStatus
    {
        /// <summary>
        /// Zero is the only connected state; every failure state is negative, so a value below zero
        /// means the target is unusable.
        /// </summary>
        NotMine = -3,
        MissingPath = -2,
        Disconnected = -1,
        Connected = 0
    }
}
