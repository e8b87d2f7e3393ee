/*
 * Declares the native shapes that evAPI.dll exchanges: two cdecl callback delegates, enums for
 * report types, item kinds and audit kinds, and structs marshalled with Pack = 1 so that no
 * padding is added between fields. Most structs start with cb and carry each string as a pointer
 * plus a separate length field. UserEvAPI sets cb to Marshal.SizeOf of the struct before handing
 * it to the API, as it does for EVAPI_AudioStream. IntPtr fields are 4 or 8 bytes depending on the
 * process, so structs holding one differ in size and offsets between 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Report callback of evAPI.dll: an event type (EVAPI_CallbackType), a value and a payload
    /// whose layout depends on the type. It runs on the thread that is inside an EVAPI call
    /// (Login, a blocking search, Export or Select).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void EVAPI_CallbackDelegate(IntPtr handle, int type, uint value, IntPtr payload);

    /// <summary>
    /// Same report as EVAPI_CallbackDelegate, with one more pointer argument, userdata.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void EVAPI_CallbackExDelegate(IntPtr handle, int type, uint value, IntPtr payload, IntPtr userdata);

    public enum EVAPI_CallbackType
    {
        Login = 1,          // value 1: accepted, 0: refused
        Disconnected = 2,
        SearchResult = 3,   // payload: EVAPI_SearchPayload
        SearchComplete = 4, // value: number of results
        ExportProgress = 5, // value: percent
        ExportComplete = 6, // value 0: written, otherwise failed
        License = 7,        // answer to EVAPI_LicenseRequest; value 1: licensed
    }

    /// <summary>One recorded span found by a search; times are UTC seconds since 1970.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SearchPayload
    {
        /// <summary>
        /// ID of a camera or of an audio input; UserEvAPI searches both kinds of ID together and
        /// tells them apart afterwards.
        /// </summary>
        public uint camera;
        /// <summary>
        /// Signed here, but UserEvAPI converts start and end through uint, so a negative value is
        /// read as a large unsigned count of seconds.
        /// </summary>
        public int start;
        public int end;
        /// <summary>
        /// A bit set that UserEvAPI tests against its SearchTypeSCH (0x0004) and SearchTypeVMD
        /// (0x0100) masks.
        /// </summary>
        public uint events;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_AudioStream
    {
        public uint cb;
        public uint id;
        public int deviceId;
        public IntPtr name; // NUL-terminated UTF-8 string
        public uint cbName;
        /// <summary>
        /// UserEvAPI tests this against AudioInfo.AudioType.AudioTypeIN to find a camera's audio
        /// input.
        /// </summary>
        public int type;
        public int format;
        public int samplesPerSecond;
        public int bitsPerSecond;
        public int samplesPerBuffer;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_OSDInfo
    {
        public uint cb;
        public int display;
        public int position;
        public IntPtr text;
        public uint cbText;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_Archiving
    {
        public uint cb;
        public int enabled;
        /// <summary>
        /// 64-bit, unlike the 32-bit times of EVAPI_SearchPayload.
        /// </summary>
        public long tmOldest;
        public long tmNewest;
    }

    public enum EVAPI_ItemType
    {
        None = 0,
        Camera = 1,
        Audio = 2,
        Map = 3,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SerialInfo
    {
        public uint cb;
        public uint id;
        public IntPtr name;
        public uint cbName;
        public int profileId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SerialKeyword
    {
        public uint cb;
        public IntPtr keyword;
        public uint cbKeyword;
        public int flags;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SerialLineMask
    {
        public uint cb;
        public IntPtr mask;
        public uint cbMask;
        public int flags;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_Group
    {
        public uint cb;
        public uint id;
        public IntPtr name;
        public uint cbName;
        public uint cItems;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_GroupItem
    {
        public uint cb;
        public uint id;
        /// <summary>
        /// An enum field marshals as its underlying int, so it takes 4 bytes.
        /// </summary>
        public EVAPI_ItemType type;
    }

    public enum EVAPI_AuditType
    {
        View = 0,
        Export = 1,
        Print = 2,
        Save = 3,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_EventLink
    {
        public uint cb;
        public uint id;
        public uint source;
        public uint target;
        public int action;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_NotifyServer
    {
        public uint cb;
        public IntPtr address;
        public uint cbAddress;
        public int port;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_NotifyProfile
    {
        public uint cb;
        public uint id;
        public IntPtr name;
        public uint cbName;
        public uint cRecip;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_NotifyRecip
    {
        public uint cb;
        public uint profileId;
        public uint index;
        public IntPtr address;
        public uint cbAddress;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_ExportProfile
    {
        public uint cb;
        public uint id;
        public IntPtr name;
        public uint cbName;
        public int format;
    }
}
