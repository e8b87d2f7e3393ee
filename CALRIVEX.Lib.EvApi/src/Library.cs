/*
 * Declares managed entry points for the native evAPI.dll library through P/Invoke, so C# code can
 * open a session to a server, log in, and enumerate devices, cameras, storage, triggers, views,
 * groups and profiles. It can also stream and search video, fetch frames and audio, and drive PTZ.
 * EVAPI_Init yields an IntPtr handle, and every import other than EVAPI_Init and the version call
 * takes that handle as its first argument. The class keeps no state of its own, so the caller owns
 * the handle and decides when EVAPI_Close and EVAPI_Cleanup run. Strings go out as ANSI C strings,
 * returned text is written into caller-sized StringBuilder buffers, and raw frame, audio and
 * settings data travel through IntPtr buffers that the caller supplies or receives.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CALRIVEX.Lib.EvApi
{
  /// <summary>
  /// All members are static, so the class only groups the imports and never needs an instance. Each
  /// extern resolves its entry point in evAPI.dll by the method's name on first call, so renaming a
  /// method here breaks the link at run time rather than at compile time.
  /// </summary>
  public class Library
  {
    // ----------------------------------------------------
    //Version Information
    // ----------------------------------------------------
    private class Wrap
    {
      /// <summary>
      /// The raw import returns the address of a native ANSI string. Keeping it in a private nested
      /// class lets the public method with the same name expose a string instead, without a
      /// signature clash.
      /// </summary>
      [DllImport("evAPI.dll")]
      public static extern IntPtr EVAPI_GetVersion();
    }

    /// <summary>
    /// Marshal.PtrToStringAnsi copies bytes up to the first null into a new managed string and
    /// returns null when the pointer is zero. Nothing here frees the native memory, so the returned
    /// string is an independent copy.
    /// </summary>
    static public string EVAPI_GetVersion() { return Marshal.PtrToStringAnsi(Wrap.EVAPI_GetVersion()); }

    // ----------------------------------------------------
    // Session Setup
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern IntPtr EVAPI_Init();

    /// <summary>
    /// The delegate is marshaled to a native function pointer that is only kept reachable for the
    /// duration of this call. If native code invokes it later, the caller must hold a reference to
    /// the delegate, for example in a field, for as long as callbacks can fire, or the garbage
    /// collector may collect it.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetCallback(IntPtr handle, EVAPI_CallbackDelegate callback);

    /// <summary>
    /// The same delegate lifetime rule applies here. userdata is an opaque pointer-sized value
    /// marshaled unchanged, so a GCHandle converted with GCHandle.ToIntPtr is one way to carry a
    /// managed object through it.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetCallbackEx(IntPtr handle, EVAPI_CallbackExDelegate callback, IntPtr userdata);

    /// <summary>
    /// The flags value is passed unchecked and the native uint result is returned as is.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_SetCoreFlags(IntPtr handle, uint flags);

    /// <summary>
    /// hostname is sent as a null-terminated ANSI copy for the call. The port is a UInt16, so
    /// larger values need an explicit cast, and that cast wraps silently: (UInt16)70000 becomes
    /// 4464.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Open(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string hostname, UInt16 port);

    /// <summary>
    /// Both strings are ANSI-converted copies. Characters outside the process's ANSI code page
    /// cannot be represented and may be replaced during conversion, which changes the credentials
    /// actually sent.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Login(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password);

    /// <summary>
    /// Returns a uint count that pairs with the index parameter taken by EVAPI_GetUserName and
    /// EVAPI_SetPassword.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetNumUsers(IntPtr handle);

    /// <summary>
    /// With MarshalAs LPStr on a StringBuilder, the marshaler allocates a native buffer sized from
    /// the builder's Capacity and copies the text back after the call. length should not exceed
    /// that capacity, for example new StringBuilder(64) with length 64, so the native write stays
    /// inside the allocated buffer.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetUserName(IntPtr handle, uint index, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetUserPermissions(IntPtr handle);

    /// <summary>
    /// Takes the same index as EVAPI_GetUserName, and the new password goes out as an ANSI copy.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetPassword(IntPtr handle, uint index, [MarshalAs(UnmanagedType.LPStr)] string buf);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Close(IntPtr handle);

    /// <summary>
    /// Returns void, unlike EVAPI_Close, so there is no status to check for this last step.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern void EVAPI_Cleanup(IntPtr handle);

    // ----------------------------------------------------
    // Client-Server Communication
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Select(IntPtr handle, uint timeout);

    /// <summary>
    /// Returns void, so an out-of-range timeout cannot be detected from this call, unlike
    /// EVAPI_Select, which returns an Int32.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern void EVAPI_SetTimeout(IntPtr handle, uint timeout);

    /// <summary>
    /// The server text getters share one shape: a caller-allocated StringBuilder plus bufsize, with
    /// the same capacity rule as EVAPI_GetUserName.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerModel(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerSerial(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerDescription(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerVersion(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerPackageType(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetServerTimezone(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsServerDST(IntPtr handle);

    /// <summary>
    /// These yes/no style queries return Int32 rather than bool, which keeps the marshaled value a
    /// plain 4-byte integer and leaves its interpretation to the caller.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsServerUTF8(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetMemoryThrottle(IntPtr handle);

    /// <summary>
    /// Three independent ANSI strings are sent. Passing null for any of them marshals as a null
    /// pointer rather than an empty string.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_ServerUpdateRequest(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string location,
      [MarshalAs(UnmanagedType.LPStr)] string checksum, [MarshalAs(UnmanagedType.LPStr)] string to_version);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Discover(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_ExportServerSettings(IntPtr handle);

    /// <summary>
    /// The caller supplies an unmanaged block of at least length bytes and keeps ownership of it,
    /// for instance memory from Marshal.AllocHGlobal filled with Marshal.Copy. A byte[] cannot be
    /// passed here without pinning or copying it first.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_ImportServerSettings(IntPtr handle, IntPtr buffer, uint length);

    // ----------------------------------------------------
    // Device Info
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumDevices(IntPtr handle);

    /// <summary>
    /// The other device calls take device_id rather than an index, so ids are looked up here from
    /// an index below EVAPI_NumDevices.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetDeviceId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsDeviceEnabled(IntPtr handle, uint device_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceName(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    /// <summary>
    /// bufsize is passed by reference, so the native side can write a new value into it. Set it to
    /// buf.Capacity before the call and read it again afterwards.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceFirmware(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, ref uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceIP(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDevicePort(IntPtr handle, uint device_id);

    /// <summary>
    /// There are two buffers, each with its own ref size. Set user_size from user.Capacity and
    /// pass_size from pass.Capacity separately, since a single shared value could let either write
    /// exceed its builder.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceCredentials(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder user, ref uint user_size,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder pass, ref uint pass_size);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceSerial(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDeviceSerialCanonical(IntPtr handle, uint device_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);


    // ----------------------------------------------------
    // Camera State
    // ----------------------------------------------------
    public const Int32 EVAPI_INVALID_SOCKET = -1;


    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetType(IntPtr handle, uint camera_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumCameras(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetCameraId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumMultistreamCameras(IntPtr handle);

    /// <summary>
    /// Multistream cameras have their own count and index lookup, separate from EVAPI_NumCameras
    /// and EVAPI_GetCameraId.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetMultistreamCameraId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetParentCameraId(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsCropped(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsPrimary(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraName(IntPtr handle, uint camera,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    /// <summary>
    /// The OSD struct is passed by reference, so it is marshaled in and copied back. Its managed
    /// layout must match what the native side writes, or the fields come back misplaced rather than
    /// the call failing.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraOSDInfo(IntPtr handle, uint camera, ref EVAPI_OSDInfo posdinfo);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraOSDDisplay(IntPtr handle, uint camera);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraOSDPosition(IntPtr handle, uint camera);

    /// <summary>
    /// Returns a uint, the same type the Device Info calls take as device_id.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetCamerasDeviceId(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraInputNumber(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraFormat(IntPtr handle, uint camera_id);

    /// <summary>
    /// width and height travel as pointer-sized IntPtr slots by reference: 4 bytes in a 32-bit
    /// process and 8 in a 64-bit one. Read them with ToInt32() or ToInt64() after the call.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraResolution(IntPtr handle, uint camera_id, ref IntPtr width, ref IntPtr height);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraFramerate(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCameraQuality(IntPtr handle, uint camera_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsCameraEnabled(IntPtr handle, uint camera_id);

    // ----------------------------------------------------
    // Stream Control
    // ----------------------------------------------------
    public const uint EVAPI_WPARAM_SYSTEMTIME = 1;
    public const uint EVAPI_WPARAM_FRAME_INDEX = 2;

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_StreamCamera(IntPtr handle, uint camera);

    /// <summary>
    /// cameras is marshaled as a native array that is valid only for the duration of the call.
    /// count must not exceed cameras.Length, for example a three-element array with count 3,
    /// because only the array's own elements are marshaled.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_StreamMultiCamera(IntPtr handle, [MarshalAs(UnmanagedType.LPArray)] uint[] cameras, uint count);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_StreamAddCamera(IntPtr handle, uint camera);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_StreamDelCamera(IntPtr handle, uint camera);

    /// <summary>
    /// start and end are by reference, so the native call can update the caller's variables. C#
    /// requires both to be assigned before the call.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchCamera(IntPtr handle, uint camera,
      ref Int32 start, ref Int32 end);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchMultiCamera(IntPtr handle,
      [MarshalAs(UnmanagedType.LPArray)] uint[] cameras, uint count,
      ref Int32 start, ref Int32 end);

    /// <summary>
    /// Same as EVAPI_SearchCamera, with an extra interval passed by value.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchCameraEx(IntPtr handle, uint camera,
      ref Int32 start, ref Int32 end, Int32 interval);

    /// <summary>
    /// Unlike the search calls above, start and end are by value here, so the caller's variables
    /// are never updated.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchMetaData(IntPtr handle,
      [MarshalAs(UnmanagedType.LPArray)] uint[] cameras, uint count, Int32 start, Int32 end);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetTempfile(IntPtr handle, Int32 mbMax,
      [MarshalAs(UnmanagedType.LPStr)] string path);

    [DllImport("evAPI.dll")]
    public static extern IntPtr EVAPI_CreateWindow(IntPtr handle, IntPtr hWndParent, uint nMsg);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetPlaySpeed(IntPtr handle, Int32 speed);

    // ----------------------------------------------------
    // Frame Data
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDibSized(IntPtr handle, IntPtr buf, uint buf_size, ref dib_header_t header, Int32 width, Int32 height);

    /// <summary>
    /// buf must point to at least buf_size bytes of unmanaged or pinned memory, and header is
    /// marshaled in and back by reference. The Ex form adds a camera_id, while the plain form takes
    /// only the handle to choose its source.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDibSizedEx(IntPtr handle, uint camera_id, IntPtr buf, uint buf_size, ref dib_header_t header, Int32 width, Int32 height);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDibMulti(IntPtr handle, IntPtr buf, uint buf_size, ref dib_header_t header, Int32 width, Int32 height, Int32 reuse);

    /// <summary>
    /// header is out here rather than ref as in the sibling Dib calls, so the caller need not
    /// initialise it. The cameras array and count follow the same length rule as
    /// EVAPI_StreamMultiCamera.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDibMultiEx(IntPtr handle, IntPtr buf, uint buf_size, out dib_header_t header,
      Int32 width, Int32 height, [MarshalAs(UnmanagedType.LPArray)] uint[] cameras, uint count, Int32 reuse);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDib(IntPtr handle, IntPtr buf, uint buf_size, ref dib_header_t header);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDibEx(IntPtr handle, uint camera_id, IntPtr buf, uint buf_size, ref dib_header_t header);

    /// <summary>
    /// fn is a file path converted to ANSI, so a path with characters outside the ANSI code page
    /// cannot be represented faithfully.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SaveDibMulti(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string fn, Int32 width, Int32 height);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SaveDibMultiEx(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string fn,
      Int32 width, Int32 height, [MarshalAs(UnmanagedType.LPArray)] uint[] cameras, uint count);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SaveDib(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string fn);

    /// <summary>
    /// quality is a byte, limited to 0 through 255 by its type. Larger int values need a cast and
    /// then wrap: (byte)300 becomes 44.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetJpeg(IntPtr handle, IntPtr buf, uint buf_size, byte quality);
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetJpegEx(IntPtr handle, uint camera_id, IntPtr buf, uint buf_size, byte quality);
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetJpegSized(IntPtr handle, IntPtr buf, uint buf_size, Int32 width, Int32 height, byte quality);
    /// <summary>
    /// This combines the camera_id of the Ex form with the width and height of the Sized form.
    /// Every JPEG variant writes into caller memory of buf_size bytes.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetJpegSizedEx(IntPtr handle, uint camera_id, IntPtr buf, uint buf_size, Int32 width, Int32 height, byte quality);

    /// <summary>
    /// buf is a ref IntPtr, so the native call writes an address into it rather than filling caller
    /// memory. width, height and stride travel by value.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetYUV(IntPtr handle, EVAPI_YUV type, uint camera_id, ref IntPtr buf, Int32 width, Int32 height, Int32 stride);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetFrame(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetCompressedFrame(IntPtr handle, uint index);

    /// <summary>
    /// Returns a uint frame index, the same type that EVAPI_SetFrame and EVAPI_SetCompressedFrame
    /// take.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetFrame(IntPtr handle);

    // ----------------------------------------------------
    // Export Control
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Export(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string fn, Int32 type);
    /// <summary>
    /// Takes only the handle, so whatever export EVAPI_Export started is tracked by the native
    /// library, not by any managed object.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_EndExport(IntPtr handle);
    [DllImport("evAPI.dll")]
    public static extern void EVAPI_EnableDecompression(IntPtr handle, Int32 on);

    /// <summary>
    /// Both parameters are by reference: buf receives a native address and bufsize a byte count.
    /// Reading the frame means copying bufsize bytes from buf, for example with Marshal.Copy into a
    /// new byte[bufsize].
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetCompressedFrame(IntPtr handle, ref IntPtr buf, ref uint bufsize);

    // ----------------------------------------------------
    // Archiving & Targets
    // ----------------------------------------------------
    public const uint EVAPI_TARGET_RECORD = 0;

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetNumTargets(IntPtr handle);

    /// <summary>
    /// Target ids are Int32 here, matching EVAPI_GetTargetInfo, EVAPI_UpdateTarget and
    /// EVAPI_DeleteTarget, while the count from EVAPI_GetNumTargets is uint.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetTargetId(IntPtr handle, uint index);

    /// <summary>
    /// There is no id parameter, so whatever selects the record has to be in the struct or in state
    /// already held on the handle.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetArchivingInfo(IntPtr handle, ref EVAPI_Archiving parchiving);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetTargetInfo(IntPtr handle, Int32 id, ref EVAPI_Target ptarget);

    /// <summary>
    /// Takes three ANSI strings and three Int32 values. A uint constant such as EVAPI_TARGET_RECORD
    /// needs an explicit cast before it can be passed to any of these Int32 parameters.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_UpdateTarget(IntPtr handle, Int32 id,
      [MarshalAs(UnmanagedType.LPStr)] string address, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password,
      Int32 targetType, Int32 percent, Int32 enabled);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_DeleteTarget(IntPtr handle, Int32 id);

    /// <summary>
    /// schedule is a raw address: the caller allocates, lays out and frees that memory, and must
    /// keep it valid for the whole call. Note that id is uint but targetid is Int32.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetRecordArchiveSchedule(IntPtr handle, uint id, Int32 targetid, IntPtr schedule);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetRecordArchiveSchedule(IntPtr handle, uint id, Int32 targetid, IntPtr schedule);

    // ----------------------------------------------------
    // Storage Management
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumDrives(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDriveName(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDriveMessage(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetStorageMessage(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetStorageType(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetStorageName(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    /// <summary>
    /// Returns a per-storage drive count that bounds the drive_index given to
    /// EVAPI_GetStorageDrive.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetStorageNumDrives(IntPtr handle, uint index);

    /// <summary>
    /// Takes two indices, the storage first and then a drive within it. The same StringBuilder
    /// capacity rule applies.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetStorageDrive(IntPtr handle, uint index, uint drive_index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint length);

    // ----------------------------------------------------
    // Sensors
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetNumSensors(IntPtr handle);

    /// <summary>
    /// The sensor count and id are Int32 while index is uint, so casts are needed between them. In
    /// an unchecked cast a negative value wraps: -1 becomes 4294967295.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSensorId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSensorType(IntPtr handle, Int32 id);

    /// <summary>
    /// length is by reference, so set it to buffer.Capacity before the call and read it again
    /// afterwards.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSensorLabel(IntPtr handle, Int32 id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, ref uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSensorValue(IntPtr handle, Int32 id);

    /// <summary>
    /// min_val and max_val are written back through ref and must be assigned before the call.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSensorBounds(IntPtr handle, Int32 id,
      ref Int32 min_val, ref Int32 max_val);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SendSensorRequest(IntPtr handle);

    // ----------------------------------------------------
    // Soft Triggers
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumSoftTriggers(IntPtr handle);

    /// <summary>
    /// The id comes back as Int32, but the name, set and delete calls for soft triggers take uint,
    /// so callers cast between the two.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSoftTriggerId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSoftTriggerName(IntPtr handle, uint soft_trigger,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint len);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetSoftTrigger(IntPtr handle, uint trigger, Int32 on);

    /// <summary>
    /// Returns the new trigger's id as uint, already the type that EVAPI_SetSoftTrigger and
    /// EVAPI_DeleteSoftTrigger take.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_CreateSoftTrigger(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_DeleteSoftTrigger(IntPtr handle, uint id);

    /// <summary>
    /// trigger_ids follows the same count rule as the camera arrays, and start and end are by
    /// value.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchSoftTriggers(IntPtr handle,
      [MarshalAs(UnmanagedType.LPArray)] uint[] trigger_ids, uint count, Int32 start, Int32 end);

    // ----------------------------------------------------
    // Link Recordings
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_LinkRecording(IntPtr handle,
      uint trigger, uint camera_id, Int32 pre_roll, Int32 post_roll, Int32 log);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumLinkRecordings(IntPtr handle);

    /// <summary>
    /// Returns an id and writes five values back through ref, so all five must be assigned before
    /// the call. trigger comes back as Int32, although EVAPI_LinkRecording takes it as uint.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetLinkRecordingId(IntPtr handle, uint index,
      ref Int32 trigger, ref uint camera_id, ref Int32 pre_roll, ref Int32 post_roll,
      ref Int32 log);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_DeleteLinkRecording(IntPtr handle, uint id);

    // ----------------------------------------------------
    // Time Triggers
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumTimeTriggers(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetTimeTriggerId(IntPtr handle, uint index);

    /// <summary>
    /// The struct is the only argument besides the handle, so the time trigger to read must be
    /// identified through its fields or through handle state. ref marshaling copies the struct in
    /// and back.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetTimeTriggerInfo(IntPtr handle, ref EVAPI_TimeTrigger ptmtrg);

    /// <summary>
    /// Same struct as the getter; its fields are sent in and copied back after the call.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_UpdateTimeTrigger(IntPtr handle, ref EVAPI_TimeTrigger ptmtrg);

    // ----------------------------------------------------
    // Input Triggers
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumInputTriggers(IntPtr handle, uint device_id);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetInputTriggerName(IntPtr handle, uint device_id,
      uint trigger, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint bufsize);

    /// <summary>
    /// The Ex form names a trigger by id alone, while EVAPI_GetInputTriggerName needs both
    /// device_id and trigger.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetInputTriggerNameEx(IntPtr handle, uint trigger_id,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint length);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetInputTriggerId(IntPtr handle, uint device_id, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SearchInputTriggers(IntPtr handle,
      [MarshalAs(UnmanagedType.LPArray)] uint[] trigger_ids, uint count, Int32 start, Int32 end);

    // ----------------------------------------------------
    // Views
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetNumViews(IntPtr handle);

    /// <summary>
    /// len is by reference here, unlike the len of EVAPI_GetViewDescription, so set it to
    /// buf.Capacity and read it again after the call.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetViewName(IntPtr handle, uint index,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, ref uint len);

    /// <summary>
    /// From here on views are addressed by ANSI name, and EVAPI_GetViewName is what turns an index
    /// into that name.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetViewDescription(IntPtr handle,
      [MarshalAs(UnmanagedType.LPStr)] string name,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint len);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetViewOrder(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetViewLayout(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetCameraInView(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name, Int32 slot);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetAudioForView(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name);

    /// <summary>
    /// type is a ref enum, marshaled as its underlying integer and written back alongside the
    /// returned uint.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetViewItem(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name,
      Int32 slot, ref EVAPI_ItemType type);

    /// <summary>
    /// Takes the caller's width, height and slot by value and writes a rectangle back through x, y,
    /// w and h.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetPositionInView(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name,
      Int32 width, Int32 height, Int32 slot,
      ref Int32 x, ref Int32 y, ref Int32 w, ref Int32 h);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDigitalPTZTypeForView(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name,
      Int32 slot);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_ApplyDigitalPTZSettingsForView(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name,
      Int32 slot, uint camid);

    // ----------------------------------------------------
    // Digital PTZ
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_CreateDigitalPTZCamera(IntPtr handle, uint camera, Int32 ptzType);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDigitalPTZTypes(IntPtr handle, uint camera);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_CanDigitalPTZ(IntPtr handle, uint ptzCamera, Int32 pan, Int32 tilt, Int32 zoom);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_DeleteDigitalPTZCamera(IntPtr handle, uint ptzCamera);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetDigitalPTZSourceRect(IntPtr handle, uint ptzCamera,
      Int32 x, Int32 y, Int32 width, Int32 height);

    /// <summary>
    /// The setter takes the rectangle by value; this getter writes the same four values back
    /// through ref.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetDigitalPTZSourceRect(IntPtr handle, uint ptzCamera,
      ref Int32 x, ref Int32 y, ref Int32 width, ref Int32 height);

    // ----------------------------------------------------
    // PTZ
    // ----------------------------------------------------
    public const uint EVAPI_PTZ_DEFAULT_SPEED = 50;

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsPTZEnabled(IntPtr handle, uint camera);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumPTZPresets(IntPtr handle, uint camera);

    /// <summary>
    /// Preset ids come back as Int32, but EVAPI_GetPTZPresetName and EVAPI_PTZGotoPreset take uint,
    /// while the create, rename, set and delete calls take Int32.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetPTZPresetId(IntPtr handle, uint camera, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetPTZPresetName(IntPtr handle, uint camera, uint preset,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint len);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZGotoPreset(IntPtr handle, uint camera, uint preset);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZPan(IntPtr handle, uint camera, Int32 command);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZTilt(IntPtr handle, uint camera, Int32 command);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZZoom(IntPtr handle, uint camera, Int32 command);

    /// <summary>
    /// Speeds are Int32, while EVAPI_PTZ_DEFAULT_SPEED is declared uint, so passing it needs a cast
    /// such as (Int32)EVAPI_PTZ_DEFAULT_SPEED, which keeps the value 50.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZSetPanSpeed(IntPtr handle, uint camera, Int32 speed);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZSetTiltSpeed(IntPtr handle, uint camera, Int32 speed);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZSetZoomSpeed(IntPtr handle, uint camera, Int32 speed);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZCreatePreset(IntPtr handle, uint camera,
      [MarshalAs(UnmanagedType.LPStr)] string name);

    /// <summary>
    /// Creates a preset under a caller-chosen id, unlike EVAPI_PTZCreatePreset, which takes only a
    /// name.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZCreatePresetById(IntPtr handle, uint camera, Int32 preset,
      [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZRenamePreset(IntPtr handle, uint camera, Int32 preset,
      [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZSetPreset(IntPtr handle, uint camera, Int32 preset);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZDeletePreset(IntPtr handle, uint camera, Int32 preset);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_PTZArbCmd(IntPtr handle, uint camera, uint cmd);

    // ----------------------------------------------------
    // Nonblocking & License Info
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSocket(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsWriting(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Recv(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Send(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetNonBlocking(IntPtr handle, Int32 mode);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsEnterpriseEx(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsEnterprise(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsRestricted(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetLicenseExpiration(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_IsLicenseExpired(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_LicenseRequest(IntPtr handle);

    /// <summary>
    /// The same StringBuilder rule applies: length should not exceed buf.Capacity.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetLicensedMac(IntPtr handle,
      [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf, uint length);

    // ----------------------------------------------------
    // Audio
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumAudios(IntPtr handle, Int32 deviceid);

    /// <summary>
    /// deviceid is Int32 here, while EVAPI_GetDeviceId returns uint, so callers cast between them.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetAudioId(IntPtr handle, Int32 deviceid, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetAudioInfo(IntPtr handle, uint audioid, ref EVAPI_AudioStream paudiostm);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_RecvStream(IntPtr handle, uint id, Int32 enable);

    /// <summary>
    /// Returns a native address with its byte count in pcb. Because pcb is out, it need not be set
    /// first. Copying pcb bytes, for example with Marshal.Copy into a new byte[pcb], gives the
    /// caller a managed copy.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern IntPtr EVAPI_GetAudioData(IntPtr handle, Int32 decomp, out uint pcb);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetAudioFrame(IntPtr handle, uint index);

    /// <summary>
    /// buffer must point to length bytes of caller-owned native memory for the duration of the
    /// call, and native is an Int32 passed through unchanged.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SendAudio(IntPtr handle, uint audioid, Int32 native, IntPtr buffer, uint length);

    // ----------------------------------------------------
    // Serial
    // ----------------------------------------------------
    public const uint EVAPI_SERIAL_SEARCH_STRING = 0;
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumSerials(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetSerialId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialInfo(IntPtr handle, uint serialid, ref EVAPI_SerialInfo pserinfo);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumSerialProfiles(IntPtr handle);

    /// <summary>
    /// Profile ids are Int32, while serial ids from EVAPI_GetSerialId are uint.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialProfileId(IntPtr handle, uint index);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialProfileInfo(IntPtr handle, Int32 profileid, ref EVAPI_SerialProfile pprofile);

    /// <summary>
    /// Keyword, line mask and replace entries are each read one at a time by profile id and index
    /// into a caller-supplied struct.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialKeyword(IntPtr handle, Int32 profileid, uint index, ref EVAPI_SerialKeyword pkwd);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialLineMask(IntPtr handle, Int32 profileid, uint index, ref EVAPI_SerialLineMask pmask);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetSerialReplace(IntPtr handle, Int32 profileid, uint index, ref EVAPI_SerialReplace prepl);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_SetSerialFrame(IntPtr handle, uint index);

    // ----------------------------------------------------
    // Group
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumGroups(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetGroupId(IntPtr handle, uint index);

    /// <summary>
    /// Looks a group up by ANSI name and returns its uint id, the type that EVAPI_GetGroupInfo and
    /// EVAPI_GetGroupItem take.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_FindGroup(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] string name);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetGroupInfo(IntPtr handle, uint groupid, ref EVAPI_Group pgrp);

    /// <summary>
    /// item indexes within a group, and each call fills one EVAPI_GroupItem struct.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetGroupItem(IntPtr handle, uint groupid, uint item, ref EVAPI_GroupItem pgrpi);

    // ----------------------------------------------------
    // Binary
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetBinaryData(IntPtr handle, IntPtr pguid);

    // ----------------------------------------------------
    // Auditing
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern void EVAPI_SetSelfAuditing(IntPtr handle, Int32 enable);

    [DllImport("evAPI.dll")]
    public static extern void EVAPI_BeginAuditRecord(IntPtr handle);

    /// <summary>
    /// Begin and End both return void and take only the handle, so pairing them is up to the
    /// caller; nothing in this class tracks whether a record is open.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern void EVAPI_EndAuditRecord(IntPtr handle);

    /// <summary>
    /// time is an Int64, with milliseconds passed separately as a UInt16 whose type allows values
    /// up to 65535.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_Audit(IntPtr handle, uint camera, Int64 time, UInt16 ms, EVAPI_AuditType type);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetAuditTrail(IntPtr handle, Int64 start, Int64 end);

    // ----------------------------------------------------
    // Event Links
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumEventLinks(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetEventLinkId(IntPtr handle, uint index);

    /// <summary>
    /// There is no id parameter, so selection has to come from the struct's fields or from state on
    /// the handle.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetEventLinkInfo(IntPtr handle, ref EVAPI_EventLink pevt);

    // ----------------------------------------------------
    // Notify
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumNotifyServers(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetNotifyServerInfo(IntPtr handle, ref EVAPI_NotifyServer pnsrv);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumNotifyProfiles(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetNotifyProfileId(IntPtr handle, uint index);

    /// <summary>
    /// Like the other Info calls, this takes only the handle and a struct passed by reference.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetNotifyProfileInfo(IntPtr handle, ref EVAPI_NotifyProfile pnprof);

    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetNotifyProfileRecip(IntPtr handle, ref EVAPI_NotifyRecip pnrecip);

    // ----------------------------------------------------
    // Export
    // ----------------------------------------------------
    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_NumExportProfiles(IntPtr handle);

    [DllImport("evAPI.dll")]
    public static extern uint EVAPI_GetExportProfileId(IntPtr handle, uint index);

    /// <summary>
    /// As with every struct-taking call here, the managed struct layout must match what the native
    /// side reads and writes, or the returned data is misplaced rather than rejected.
    /// </summary>
    [DllImport("evAPI.dll")]
    public static extern Int32 EVAPI_GetExportProfileInfo(IntPtr handle, ref EVAPI_ExportProfile pxprof);

  }
}
