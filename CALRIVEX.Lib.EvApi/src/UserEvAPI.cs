/*
 * Wraps a native camera and recording API in a WinForms control. It exposes device, camera and
 * server details, and it starts searches of recorded video and AVI exports. Each public method
 * first re-enters itself through Control.Invoke when called off the control's thread, so every
 * native call runs on that thread with the shared evHandle. Most methods refuse to run while
 * evHandle is zero. Failures go through setEventError: int methods return its value, and most
 * object methods return null. Search and Download share EventTargetCameraID, metaSearch,
 * metaDataList and the state set by myStateChange. CancelSearch and CancelDownload reset that
 * state before DummySearch and then raise status events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using CALRIVEX.Lib.VIApi;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;

namespace CALRIVEX.Lib.EvApi
{
    public partial class UserEvAPI : UserControl
    {
        /// <summary>
        /// Returns the number of devices(camera and encoder).
        /// </summary>
        /// <returns>the number of devices</returns>
        public int GetNumDevice()
        {
            // Control.Invoke blocks until the same method, re-run on the control's thread,
            // returns. Its object result is unboxed back to the return type, and every public
            // method below opens with this pattern.
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(GetNumDevice));
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetNumDevice()");

            try
            {
                // A zero handle means the API is not open, so the native count is not read and
                // setEventError's value is returned in place of a count.
                if (evHandle == IntPtr.Zero)
                {
                    return setEventError(ErrorType.NotOpenedYet, "[GetNumDevice]", null, null);
                }

                // Convert.ToInt32 throws OverflowException for a native count above int.MaxValue,
                // which the catch below turns into an Exception error.
                return Convert.ToInt32(Library.EVAPI_NumDevices(evHandle));
            }
            catch (Exception e)
            {
                // e.ToString() includes the exception type and stack trace, so the whole text
                // becomes the error message.
                return setEventError(ErrorType.Exception, e.ToString(), null, null);
            }
        }

        /// <summary>
        /// Returns the number of cameras.
        /// </summary>
        /// <returns>the number of cameras</returns>
        public int GetNumCamera()
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(GetNumCamera));
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetNumCamera()");

            try
            {
                if (evHandle == IntPtr.Zero)
                {
                    return setEventError(ErrorType.NotOpenedYet, "[GetNumCamera]", null, null);
                }

                // Overflow and error handling work the same way as in GetNumDevice.
                return Convert.ToInt32(Library.EVAPI_NumCameras(evHandle));
            }
            catch (Exception e)
            {
                return setEventError(ErrorType.Exception, e.ToString(), null, null);
            }
        }

        /// <summary>
        /// Get the information of the server.
        /// </summary>
        /// <returns>server information</returns>
        public ServerInfo GetServerInfo()
        {
            if (InvokeRequired)
            {
                return (ServerInfo)this.Invoke(new Func<ServerInfo>(GetServerInfo));
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetServerInfo()");

            try
            {
                // The object is created before the handle check, but an unopened handle still
                // returns null rather than this empty object.
                ServerInfo info = new ServerInfo();

                int err = 0;
                if (evHandle == IntPtr.Zero)
                {
                    err = setEventError(ErrorType.NotOpenedYet, "[GetServerInfo]", null, null);
                    return null;
                }
                // Each buffer capacity is passed as the maximum length the native call may write.
                // The results of the calls without a check are not tested, so a failed read gives
                // an empty string.
                StringBuilder sbValue = new StringBuilder(101);
                err = Library.EVAPI_GetServerDescription(evHandle, sbValue, (uint)sbValue.Capacity);
                info.ServerName = sbValue.ToString();
                // Setting each builder to null after copying only drops the reference. Nothing
                // reuses it.
                sbValue = null;

                StringBuilder ssnValue = new StringBuilder(21);
                err = Library.EVAPI_GetServerSerial(evHandle, ssnValue, (uint)ssnValue.Capacity);
                info.ServerSerial = ssnValue.ToString();
                ssnValue = null;

                // The time zone value and the later flag values are stored as returned, with no
                // error check.
                err = Library.EVAPI_GetServerTimezone(evHandle);
                // The native time zone number is kept as text, so a result of -300 becomes the
                // string "-300", in whatever unit the native API uses.
                info.TimeZone = err.ToString();

                err = Library.EVAPI_IsServerDST(evHandle);
                // Unlike the flag values read later, a negative DST result aborts the whole call
                // with an APIError and null.
                if (err < 0)
                {
                    err = setEventError(ErrorType.APIError, "[EVAPI_IsServerDST]", null, null);
                    return null;
                }
                info.IsServerDST = err;

                StringBuilder sbVersion = new StringBuilder(21);
                err = Library.EVAPI_GetServerVersion(evHandle, sbVersion, (uint)sbVersion.Capacity);
                info.Version = sbVersion.ToString();
                sbVersion = null;

                StringBuilder sdbModel = new StringBuilder(21);
                err = Library.EVAPI_GetServerModel(evHandle, sdbModel, (uint)sdbModel.Capacity);
                info.Model = sdbModel.ToString();
                sdbModel = null;

                StringBuilder sfbPackageType = new StringBuilder(21);
                err = Library.EVAPI_GetServerPackageType(evHandle, sfbPackageType, (uint)sfbPackageType.Capacity);
                info.PackageType = sfbPackageType.ToString();
                sfbPackageType = null;

                err = Library.EVAPI_GetMemoryThrottle(evHandle);
                info.MemoryThrottle = err;

                err = Library.EVAPI_IsEnterpriseEx(evHandle);
                info.IsEnterpriseEx = err;

                err = Library.EVAPI_IsEnterprise(evHandle);
                info.IsEnterprise = err;

                err = Library.EVAPI_IsRestricted(evHandle);
                info.IsRestricted = err;

                err = Library.EVAPI_GetLicenseExpiration(evHandle);
                info.LicenseExpiration = err;

                // WaitingLicensePacket is presumably cleared by the license reply handler. The
                // loop pumps events for at most 11 Select calls of 10 each, then goes on even if
                // no reply has come.
                WaitingLicensePacket = true;
                // The flag is raised before the request is sent, so the wait loop below runs
                // whenever it is still true after the request returns.
                err = Library.EVAPI_LicenseRequest(evHandle);
                // Any non-zero result counts as failure here, which is stricter than the
                // negative-only checks used for the other calls.
                if (err != 0)
                {
                    err = setEventError(ErrorType.APIError, "[EVAPI_LicenseRequest]", null, null);
                    return null;
                }
                int idx = 0;
                while (WaitingLicensePacket)
                {
                    Library.EVAPI_Select(evHandle, 10);
                    idx++;
                    if (idx > 10)
                    {
                        break;
                    }
                }

                StringBuilder mcValue = new StringBuilder(21);
                err = Library.EVAPI_GetLicensedMac(evHandle, mcValue, (uint)mcValue.Capacity);
                // Only -2 from EVAPI_GetLicensedMac counts as a failure. Other results keep
                // whatever text is in the buffer.
                if (err == -2)
                {
                    err = setEventError(ErrorType.APIError, "[EVAPI_GetLicensedMac]", null, null);
                    return null;
                }
                info.LicensedMac = mcValue.ToString();
                mcValue = null;

                return info;
            }
            catch (Exception e)
            {
                // This catch drops setEventError's return value, so the caller sees only null.
                setEventError(ErrorType.Exception, e.ToString(), null, null);
                return null;
            }
        }

        /// <summary>
        /// Get the information of the device.
        /// </summary>
        /// <param name="DeviceIndex">index of device</param>
        /// <returns>device information</returns>
        public DeviceInfo GetDeviceInfo(uint DeviceIndex)
        {
            if (InvokeRequired)
            {
                // The index is passed as the Invoke argument so the marshalled call gets the same
                // value.
                return (DeviceInfo)this.Invoke(new Func<uint, DeviceInfo>(GetDeviceInfo), DeviceIndex);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetDeviceInfo(" + DeviceIndex.ToString() + ")");

            try
            {
                DeviceInfo info = new DeviceInfo();

                int err = 0;
                if (evHandle == IntPtr.Zero)
                {
                    err = setEventError(ErrorType.NotOpenedYet, "[GetDeviceInfo]", null, null);
                    return null;
                }
                // CheckDeviceIndexRange returns 0 for a valid index. Any other result becomes a
                // ParameterError with the index in the text, e.g. "index is out of range.
                // (index:7)".
                if (CheckDeviceIndexRange(DeviceIndex) != 0)
                {
                    err = setEventError(ErrorType.ParameterError, "index is out of range. (index:" + DeviceIndex.ToString() + ")", null, null);
                    return null;
                }

                UInt32 DeviceID;
                DeviceID = Library.EVAPI_GetDeviceId(evHandle, DeviceIndex);
                // For device IDs, 0 marks failure. Camera IDs use 0xFFFFFFFF and
                // GetCamerasDeviceId uses 0xffffff00.
                if (DeviceID == 0x00000000)
                {
                    err = setEventError(ErrorType.GetDeviceIDError, "", null, null);
                    return null;
                }
                info.DeviceID = (int)DeviceID;

                StringBuilder nmValue = new StringBuilder(256);
                // The name, IP and serial reads are required: a negative result from any of them
                // aborts with GetDeviceInfoError naming the native call. The port and credentials
                // fall back to defaults instead.
                err = Library.EVAPI_GetDeviceName(evHandle, DeviceID, nmValue, (uint)nmValue.Capacity);
                if (err < 0)
                {
                    err = setEventError(ErrorType.GetDeviceInfoError, "[EVAPI_GetDeviceName]", null, null);
                    return null;
                }
                info.DeviceName = nmValue.ToString();
                nmValue = null;

                StringBuilder ipValue = new StringBuilder(256);
                err = Library.EVAPI_GetDeviceIP(evHandle, DeviceID, ipValue, (uint)ipValue.Capacity);
                if (err < 0)
                {
                    err = setEventError(ErrorType.GetDeviceInfoError, "[EVAPI_GetDeviceIP]", null, null);
                    return null;
                }
                info.IPA = ipValue.ToString();
                ipValue = null;

                // A negative port result is stored as 0 rather than failing the whole call.
                err = Library.EVAPI_GetDevicePort(evHandle, DeviceID);
                if (err < 0)
                {
                    info.Port = 0;
                }
                else
                {
                    info.Port = (UInt32)err;
                }

                StringBuilder snValue = new StringBuilder(256);
                err = Library.EVAPI_GetDeviceSerial(evHandle, DeviceID, snValue, (uint)snValue.Capacity);
                if (err < 0)
                {
                    err = setEventError(ErrorType.GetDeviceInfoError, "[EVAPI_GetDeviceSerial]", null, null);
                    return null;
                }
                info.Serial = snValue.ToString();
                snValue = null;

                // The credential call takes both buffer sizes by ref, so the native side may
                // change userIDSize and passwordSize. These values are not read afterwards, and
                // the builders' text is used as is.
                UInt32 userIDSize = 256;
                UInt32 passwordSize = 256;
                StringBuilder userID = new StringBuilder((int)userIDSize);
                StringBuilder password = new StringBuilder((int)passwordSize);
                err = Library.EVAPI_GetDeviceCredentials(evHandle, DeviceID, userID, ref userIDSize, password, ref passwordSize);
                // When credentials cannot be read, both fields become empty instead of the call
                // failing.
                if (err < 0)
                {
                    info.UserID = string.Empty;
                    info.Password = string.Empty;
                }
                else
                {
                    info.UserID = userID.ToString();
                    info.Password = password.ToString();
                }
                userID = null;
                password = null;

                // Firmware uses the same by-ref size convention as credentials, but a failure here
                // aborts the call with null.
                UInt32 firmwareSize = 256;
                StringBuilder firmware = new StringBuilder((int)firmwareSize);
                err = Library.EVAPI_GetDeviceFirmware(evHandle, DeviceID, firmware, ref firmwareSize);
                if (err < 0)
                {
                    err = setEventError(ErrorType.GetDeviceInfoError, "[EVAPI_GetDeviceFirmware]", null, null);
                    return null;
                }
                info.Firmware = firmware.ToString();
                firmware = null;

                return info;
            }
            catch (Exception e)
            {
                // This Exception error passes no IDs. GetCameraInfo's catch passes the camera
                // index.
                setEventError(ErrorType.Exception, e.ToString(), null, null);
                return null;
            }
        }

        /// <summary>
        /// Get the information of the camera.
        /// </summary>
        /// <param name="CameraIndex">index of camera</param>
        public CameraInfo GetCameraInfo(UInt32 CameraIndex)
        {
            if (InvokeRequired)
            {
                // The index is boxed as the Invoke argument, and the marshalled call returns the
                // info object or null.
                return (CameraInfo)this.Invoke(new Func<uint, CameraInfo>(GetCameraInfo), (object)CameraIndex);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetCameraInfo(" + CameraIndex.ToString() + ")");

            try
            {
                CameraInfo info = new CameraInfo();

                int err = 0;
                if (evHandle == IntPtr.Zero)
                {
                    err = setEventError(ErrorType.NotOpenedYet, "[GetCameraInfo]", null, null);
                    return null;
                }
                // CheckCameraIndexRange uses the same convention as the device check: 0 is valid,
                // anything else is a ParameterError with the index.
                if (CheckCameraIndexRange(CameraIndex) != 0)
                {
                    err = setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex.ToString() + ")", null, null);
                    return null;
                }

                UInt32 camID = Library.EVAPI_GetCameraId(evHandle, CameraIndex);
                // 0xFFFFFFFF from EVAPI_GetCameraId marks failure. The error carries camera ID 0
                // and the requested index so the handler can tell which camera failed.
                if (camID == 0xFFFFFFFF)
                {
                    err = setEventError(ErrorType.GetCameraIDError, "", new UInt32[] { 0 }, new Int32[] { (int)CameraIndex });
                    return null;
                }
                info.CameraID = (int)camID;

                StringBuilder nmValue = new StringBuilder(256);
                err = Library.EVAPI_GetCameraName(evHandle, camID, nmValue, (uint)nmValue.Capacity);
                // Failed optional camera fields fall back to empty strings or 0. Only ID lookups
                // abort with null.
                if (err < 0)
                {
                    info.CameraName = string.Empty;
                }
                else
                {
                    info.CameraName = nmValue.ToString();
                }
                nmValue = null;

                err = Library.EVAPI_GetCameraFormat(evHandle, camID);
                if (err < 0)
                {
                    info.Format = 0;
                }
                else
                {
                    info.Format = err;
                }

                // Width and height come back by ref as IntPtr and are narrowed with ToInt32. On a
                // 64-bit process a value outside int range throws OverflowException, which the
                // catch turns into an Exception error.
                IntPtr width = new IntPtr(0);
                IntPtr height = new IntPtr(0);
                err = Library.EVAPI_GetCameraResolution(evHandle, camID, ref width, ref height);
                if (err < 0)
                {
                    info.WidthResolution = 0;
                    info.HeightResolution = 0;
                }
                else
                {
                    info.WidthResolution = width.ToInt32();
                    info.HeightResolution = height.ToInt32();
                }

                err = Library.EVAPI_GetCameraFramerate(evHandle, camID);
                if (err < 0)
                {
                    info.Framerate = 0;
                }
                else
                {
                    info.Framerate = err;
                }

                err = Library.EVAPI_GetCameraQuality(evHandle, camID);
                if (err < 0)
                {
                    info.Quality = 0;
                }
                else
                {
                    info.Quality = err;
                }

                // PTZ, the enabled flag and the input number are stored without any result check,
                // so a negative native result is kept as the value.
                err = Library.EVAPI_IsPTZEnabled(evHandle, camID);
                info.PTZ = err;

                UInt32 DeviceID = Library.EVAPI_GetCamerasDeviceId(evHandle, camID);
                // The owning-device lookup uses 0xffffff00 as its failure value and aborts with
                // null, reporting both camID and the index.
                if (DeviceID == 0xffffff00)
                {
                    err = setEventError(ErrorType.GetDeviceIDError, "[EVAPI_GetCamerasDeviceId]", new uint[] { camID }, new Int32[] { (int)CameraIndex });
                    return null;
                }
                info.DeviceID = (int)DeviceID;

                StringBuilder tpValue = new StringBuilder(256);
                err = Library.EVAPI_GetType(evHandle, camID, tpValue, (uint)tpValue.Capacity);
                if (err < 0)
                {
                    info.Type = string.Empty;
                }
                else
                {
                    info.Type = tpValue.ToString();
                }
                tpValue = null;

                err = Library.EVAPI_IsCameraEnabled(evHandle, camID);
                info.IsCameraEnabled = err;

                UInt32 ch = (UInt32)Library.EVAPI_GetCameraInputNumber(evHandle, camID);
                info.Ch = ch;

                return info;
            }
            catch (Exception e)
            {
                // The camera index is reported with ID 0 because the exception may come before or
                // after camID is known.
                setEventError(ErrorType.Exception, e.ToString(), new uint[] { 0 }, new Int32[] { (int)CameraIndex });
                return null;
            }
        }

        /// <summary>
        /// 現在のカメラインデックスを取得します。
        /// </summary>
        public int GetCurrentIndex()
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(GetCurrentIndex));
            }
            // There is no handle check, so with no targets the method returns -1 even before the
            // API is opened.
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetCurrentIndex()");

            // Only the first target camera counts. The result is -1 when there are no targets or
            // that ID no longer maps to an index.
            if (EventTargetCameraID.Count > 0)
            {
                int ret = CameraID2Index(EventTargetCameraID[0]);
                if (0 <= ret)
                {
                    return ret;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same work as EVAPISelect without the thread check. It is the target for the Invoke call,
        /// so it runs on the control's thread.
        /// </summary>
        internal int delEVAPISelect(UInt32 Timeout)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.EVAPISelect(" + Timeout.ToString() + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[EVAPISelect]", null, null);
            }

            // Only a negative Select result is an APIError. Zero or any positive result counts as
            // success and 0 is returned.
            if (Library.EVAPI_Select(evHandle, Timeout) < 0)
            {
                return setEventError(ErrorType.APIError, "[EVAPI_Select]", null, null);
            }

            return 0;
        }

        public int EVAPISelect(UInt32 Timeout)
        {
            if (InvokeRequired)
            {
                // The marshalled call goes to delEVAPISelect through EVAPISelectDelegate rather
                // than back to this method. Because nothing is traced before Invoke, the trace
                // line is written once, by delEVAPISelect.
                return (int)this.Invoke(new EVAPISelectDelegate(delEVAPISelect), Timeout);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.EVAPISelect(" + Timeout.ToString() + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[EVAPISelect]", null, null);
            }

            if (Library.EVAPI_Select(evHandle, Timeout) < 0)
            {
                return setEventError(ErrorType.APIError, "[EVAPI_Select]", null, null);
            }

            return 0;
        }

        public UInt32 GetNumMutliStreamCameras()
        {
            if (InvokeRequired)
            {
                return (uint)this.Invoke(new Func<uint>(GetNumMutliStreamCameras));
            }
            // The native uint count is returned directly, with no try/catch and no conversion to
            // an error value.
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetNumMutliStreamCameras()");

            // There is no open-handle check here. The native call receives IntPtr.Zero if the
            // control is not open.
            return Library.EVAPI_NumMultistreamCameras(evHandle);
        }

        /// <summary>
        /// マルチストリームカメラから情報を取得します。
        /// </summary>
        /// <param name="index">マルチストリームカメラのインデックス</param>
        /// <returns>マルチストリームカメラの情報</returns>
        public MultiStreamCameraInfo GetMutliStreamCameraInfo(UInt32 index)
        {
            if (InvokeRequired)
            {
                return (MultiStreamCameraInfo)this.Invoke(new Func<uint, MultiStreamCameraInfo>(GetMutliStreamCameraInfo), index);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.GetMutliStreamCameraInfo(" + index.ToString() + ")");

            // An out-of-range index returns an empty info object, not null, after the error is
            // raised.
            if (Library.EVAPI_NumMultistreamCameras(evHandle) <= index)
            {
                setEventError(ErrorType.ParameterError, "index is out of range.", null, null);
                return new MultiStreamCameraInfo();
            }
            // This method has no try/catch, so an exception from a native call or from ToInt32
            // reaches the caller, through Invoke when the call is marshalled.
            MultiStreamCameraInfo info = new MultiStreamCameraInfo();

            // None of these native results is checked, so failures pass through as raw values.
            info.CameraID = Library.EVAPI_GetMultistreamCameraId(evHandle, index);

            // Every later lookup uses the camera ID read for the index, not the index itself, so
            // whatever that first call returns is passed to all of them.
            info.ParentCameraID = Library.EVAPI_GetParentCameraId(evHandle, info.CameraID);

            info.IsPrimary = Library.EVAPI_IsPrimary(evHandle, info.CameraID);

            info.IsCropped = Library.EVAPI_IsCropped(evHandle, info.CameraID);

            info.DeviceID = Library.EVAPI_GetCamerasDeviceId(evHandle, info.CameraID);

            StringBuilder nmValue = new StringBuilder(256);
            // Unlike GetCameraInfo, name and type are taken from the buffer even when the native
            // call fails, so a call that writes nothing leaves an empty string.
            Library.EVAPI_GetCameraName(evHandle, info.CameraID, nmValue, (uint)nmValue.Capacity);
            info.CameraName = nmValue.ToString();

            info.Format = Library.EVAPI_GetCameraFormat(evHandle, info.CameraID);

            info.Framerate = Library.EVAPI_GetCameraFramerate(evHandle, info.CameraID);

            info.Quality = Library.EVAPI_GetCameraQuality(evHandle, info.CameraID);

            IntPtr width = IntPtr.Zero;
            IntPtr height = IntPtr.Zero;
            Library.EVAPI_GetCameraResolution(evHandle, info.CameraID, ref width, ref height);
            info.HeightResolution = height.ToInt32();
            info.WidthResolution = width.ToInt32();

            info.PTZ = Library.EVAPI_IsPTZEnabled(evHandle, info.CameraID);

            StringBuilder tpValue = new StringBuilder(256);
            Library.EVAPI_GetType(evHandle, info.CameraID, tpValue, (uint)tpValue.Capacity);
            info.Type = tpValue.ToString();

            info.IsCameraEnabled = Library.EVAPI_IsCameraEnabled(evHandle, info.CameraID);

            info.Ch = (UInt32)Library.EVAPI_GetCameraInputNumber(evHandle, info.CameraID);

            return info;
        }


        public int IsCameraEnabled(UInt32 id)
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<uint, int>(IsCameraEnabled), id);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.IsCameraEnable(" + id.ToString() + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[IsCameraEnabled]", null, null);
            }

            // The argument is a camera ID, not an index. It is not range-checked, and the native
            // result is returned unchanged.
            return Library.EVAPI_IsCameraEnabled(evHandle, id);
        }

        #region "Download"

        /// <summary>
        /// Exports the selected video. 
        /// </summary>
        /// <param name="CameraIndex">index of target camera</param>
        /// <param name="start">start time</param>
        /// <param name="end">end time</param>
        /// <param name="flag">flag</param>
        /// <param name="fileName">file name to export</param>
        /// <param name="audio">1:with Audio,0:no Audio</param>
        public int Download(uint CameraIndex, string start, string end, uint flag, string fileName, int audio = 0)
        {
            // The outer try also wraps the Invoke call, so a failure to marshal to the control's
            // thread is reported as an Exception error as well.
            try
            {
                if (InvokeRequired)
                {
                    return (int)this.Invoke(new Func<uint, string, string, uint, string, int, int>(Download), CameraIndex, start, end, flag, fileName, audio);
                }

                try
                {
                    // If building the hex form of flag throws, the inner catch logs the decimal
                    // form instead. The audio argument is not logged either way.
                    Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Download(" + CameraIndex.ToString() + ", " + start + ", " + end + ", 0x" + flag.ToString("X") + ", " + fileName + ")");
                }
                catch
                {
                    Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Download(" + CameraIndex.ToString() + ", " + start + ", " + end + ", " + flag.ToString() + ", " + fileName + ")");
                }

                if (evHandle == IntPtr.Zero)
                {
                    return setEventError(ErrorType.NotOpenedYet, "[Download]", null, null);
                }

                // Validation stops at the first failed check, so only one ParameterError is raised
                // even when several arguments are bad.
                if (start == null || start.Length < 1)
                {
                    return setEventError(ErrorType.ParameterError, "start time is empty.", null, null);
                }

                if (end == null || end.Length < 1)
                {
                    return setEventError(ErrorType.ParameterError, "end time is empty.", null, null);
                }

                if (fileName == null || fileName.Length < 1)
                {
                    return setEventError(ErrorType.ParameterError, "fileName is empty.", null, null);
                }

                if (CheckCameraIndexRange(CameraIndex) != 0)
                {
                    return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex.ToString() + ")", null, null);
                }

                // Any non-zero audio value enables audio in the export.
                if (audio == 0)
                {
                    DownloadAudio = false;
                }
                else
                {
                    DownloadAudio = true;
                }

                // Any export still in progress is ended before a new one is set up on the same
                // handle.
                Library.EVAPI_EndExport(evHandle);

                // Path.GetDirectoryName gives an empty string for a bare name such as "clip.avi",
                // and Directory.Exists("") is false, so the file name must include an existing
                // folder.
                string DirectoryName = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(DirectoryName))
                {
                    return setEventError(ErrorType.DirectoryNotExist, fileName, null, null);
                }

                // An existing file at the requested path is deleted before the extension is
                // forced. When the name does not end in ".avi", the file that gets written is the
                // ".avi" one, and it is not deleted first.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // The extension compare is case-sensitive, so ".AVI" is also rewritten to ".avi".
                if (Path.GetExtension(fileName) != ".avi")
                {
                    // A name with another extension or none is rewritten, so "clip.mp4" and "clip"
                    // both become "clip.avi".
                    fileName = Path.ChangeExtension(fileName, ".avi");
                }

                // DownloadFileName holds the final path, after the extension change, for later use
                // by the export.
                DownloadFileName = fileName;

                // Export always runs in blocking mode, whatever mode an earlier search left set.
                int err = Library.EVAPI_SetNonBlocking(evHandle, 0);

                // The single ID is kept in an array because search and setEventError take ID
                // arrays.
                UInt32[] CameraID = new UInt32[1];
                CameraID[0] = Library.EVAPI_GetCameraId(evHandle, CameraIndex);
                if (CameraID[0] == 0xFFFFFFFF)
                {
                    return setEventError(ErrorType.GetCameraIDError, "[Download]", new UInt32[] { 0 }, new Int32[] { (int)CameraIndex });
                }

                // The previous target list is replaced only once the ID has resolved, and
                // GetCurrentIndex then reports this camera's index.
                EventTargetCameraID.Clear();
                EventTargetCameraID.Add(CameraID[0]);

                DateTime startTime = new DateTime();
                DateTime endTime = new DateTime();
                try
                {
                    // A "U" anywhere in a time string marks it as already UTC. Every "U" becomes a
                    // space, the text is parsed, and ToUniversalTime is skipped. Without "U",
                    // DateTime.Parse gives an unspecified kind, which ToUniversalTime treats as
                    // local time, so the value is shifted by the machine's UTC offset.
                    bool lstart = false;
                    bool lend = false;
                    //2014-0417 ISSUE931 BEG
                    if (start.IndexOf("U") >= 0)
                    {
                        lstart = true;
                        start = start.Replace("U", " ");
                    }
                    if (end.IndexOf("U") >= 0)
                    {
                        lend = true;
                        end = end.Replace("U", " ");
                    }
                    //2014-0417 ISSUE931 END
                    startTime = DateTime.Parse(start);
                    endTime = DateTime.Parse(end);
                    if (lstart == false)
                    {
                        startTime = startTime.ToUniversalTime();
                    }
                    if (lend == false)
                    {
                        endTime = endTime.ToUniversalTime();
                    }
                }
                catch (Exception e)
                {
                    // A parse failure reports the resolved camera ID and its index. By this point
                    // EventTargetCameraID has already been replaced.
                    return setEventError(ErrorType.Exception, e.ToString(), CameraID, new Int32[] { (int)CameraIndex });
                }
                // Download reports completion through state callbacks. Returning 0 here means only
                // that the search was started, not that the file is written.
                metaSearch.cameraID = CameraID[0];
                metaSearch.startTime = startTime;
                metaSearch.endTime = endTime;
                metaSearch.type = flag;
                // syncmode 0 is recorded, matching the blocking mode set above for the export.
                metaSearch.syncmode = 0;

                // The state is set before search is called, so it already reads DOWNLOAD_SEARCHING
                // while the search runs.
                myStateChange(StateType.DOWNLOAD_SEARCHING);

                //SearchAdditionalTimeForDST
                startTime = startTime.AddSeconds(-1 * SearchAdditionalTimeForDST);
                // metaSearch keeps the unpadded times, while the search itself is widened at both
                // ends by SearchAdditionalTimeForDST seconds. If that value were 3600, a
                // 10:00–11:00 request would search 09:00–12:00.
                endTime = endTime.AddSeconds(SearchAdditionalTimeForDST);
                // search fills metaDataList by ref. Only a negative result is passed back to the
                // caller; any other result ends in a return of 0.
                err = search(CameraID, startTime, endTime, flag, ref metaDataList);
                if (err < 0)
                {
                    return err;
                }

                return 0;
            }
            catch (Exception e)
            {
                return setEventError(ErrorType.Exception, e.ToString(), new UInt32[] { 0 }, new Int32[] { (int)CameraIndex });
            }
        }

        /// <summary>
        /// エクスポートを中止します。
        /// </summary>
        public int CancelDownload()
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(CancelDownload));
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.CancelDownload()");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[CancelDownload]", null, null);
            }

            // The state changes to NO_OPERATION before the dummy search so that it is not taken as
            // a running download.
            myStateChange(StateType.NO_OPERATION);

            DummySearch();

            // The export is ended after DummySearch, and then a NoDownload status is raised even
            // if no download was running.
            Library.EVAPI_EndExport(evHandle);
            setEventDownloadStatus(DownloadStatus.statusValue.NoDownload, 0);

            // 0 is returned whenever the handle is open. The native end-export result is not
            // checked.
            return 0;
        }

        #endregion

        #region "Search"

        /// <summary>
        /// カメラを選択して記録データを検索します。
        /// </summary>
        /// <param name="CameraIndex">index of target camera</param>
        /// <param name="start">開始時間</param>
        /// <param name="end">終了時間</param>
        /// <param name="type">記録タイプ = 0 :No alarm and a fast search, 1:Use regular event and fast search  18:Use all event search</param>
        /// <param name="mode">同期モード 0:検索結果が出るタイミングで検索結果を返す, 1:検索結果が出るのを待たなずに戻る</param>
        public int Search(uint[] CameraIndex, string start, string end, uint type, int mode)
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<uint[], string, string, uint, int, int>(Search), CameraIndex, start, end, type, mode);
            }

            // targetlist is built only for the trace line, so indexes {0, 3} are logged as "0/3".
            // The loop condition tolerates null because logging runs before the null check below.
            string targetlist = "";
            for (int i = 0; CameraIndex != null && i < CameraIndex.Length; i++)
            {
                if (targetlist.Length > 0)
                {
                    targetlist += "/";
                }
                targetlist += CameraIndex[i].ToString();
            }
            try
            {
                // As in Download, a failure to format type in hex falls back to logging the
                // decimal form.
                Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Search(" + targetlist + ", " + start + ", " + end + ", 0x" + type.ToString("X") + ", " + mode.ToString() + ")");
            }
            catch
            {
                Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Search(" + targetlist + ", " + start + ", " + end + ", " + type.ToString() + ", " + mode.ToString() + ")");
            }

            int err = 0;

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Search]", null, null);
            }

            if (CameraIndex == null)
            {
                return setEventError(ErrorType.ParameterError, "camera index is null.", null, null);
            }

            if (CameraIndex.Length == 0)
            {
                return setEventError(ErrorType.ParameterError, "camera index is empty.", null, null);
            }

            // start and end are not null-checked here, unlike in Download. A null value throws
            // instead of raising a ParameterError.
            if (start.Length <= 0)
            {
                return setEventError(ErrorType.ParameterError, "start time is empty.", null, null);
            }

            if (end.Length <= 0)
            {
                return setEventError(ErrorType.ParameterError, "end time is empty", null, null);
            }

            // All indexes are range-checked before the API mode or the target list is changed, so
            // a bad index leaves that state as it was.
            for (int i = 0; i < CameraIndex.Length; i++)
            {
                uint CamIndex = CameraIndex[i];
                if (CheckCameraIndexRange(CamIndex) != 0)
                {
                    return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CamIndex.ToString() + ")", null, null);
                }
            }

            // Mode 0 puts the API in blocking mode so each search call returns with its results.
            // Any other mode value is treated as non-blocking.
            if (mode == 0)
            {
                err = Library.EVAPI_SetNonBlocking(evHandle, 0);
            }
            else
            {
                err = Library.EVAPI_SetNonBlocking(evHandle, 1);
            }

            // The blocking mode has already been set at this point, so a failed ID lookup below
            // still leaves the new mode in place.
            UInt32[] CameraID = new UInt32[CameraIndex.Length];
            for (int j = 0; j < CameraIndex.Length; j++)
            {
                CameraID[j] = Library.EVAPI_GetCameraId(evHandle, CameraIndex[j]);
                // 0xFFFFFFFF is the invalid camera ID returned by EVAPI_GetCameraId. The error
                // reports every requested index, including those not yet resolved.
                if (CameraID[j] == 0xFFFFFFFF)
                {
                    Int32[] ICameraIndex = new Int32[CameraIndex.Length];
                    for (int k = 0; k < ICameraIndex.Length; ++k)
                    {
                        ICameraIndex[k] = (int)CameraIndex[k];
                    }
                    return setEventError(ErrorType.GetCameraIDError, "[Search]", CameraID, ICameraIndex);
                }
            }

            // EventTargetCameraID is replaced only after every ID has resolved, so a failed lookup
            // leaves the previous targets in place.
            EventTargetCameraID.Clear();
            for (int i = 0; i < CameraID.Length; i++)
            {
                EventTargetCameraID.Add(CameraID[i]);
            }

            DateTime startTime = new DateTime();
            DateTime endTime = new DateTime();
            try
            {
                // The same "U" handling as in Download applies: a "U" keeps the time as UTC,
                // otherwise it is treated as local time and converted.
                bool lstart = false;
                bool lend = false;
                //2014-0417 ISSUE931 BEG
                if (start.IndexOf("U") >= 0)
                {
                    lstart = true;
                    start = start.Replace("U", " ");
                }
                if (end.IndexOf("U") >= 0)
                {
                    lend = true;
                    end = end.Replace("U", " ");
                }
                //2014-0417 ISSUE931 END
                startTime = DateTime.Parse(start);
                endTime = DateTime.Parse(end);
                if (lstart == false)
                {
                    startTime = startTime.ToUniversalTime();
                }
                if (lend == false)
                {
                    endTime = endTime.ToUniversalTime();
                }
            }
            catch (Exception e)
            {
                // A parse failure reports every requested index with a single ID of 0. By this
                // point EventTargetCameraID already holds the new targets.
                Int32[] ICameraIndex = new Int32[CameraIndex.Length];
                for (int l = 0; l < ICameraIndex.Length; ++l)
                {
                    ICameraIndex[l] = (int)CameraIndex[l];
                }
                return setEventError(ErrorType.Exception, e.ToString(), new UInt32[] { 0 }, ICameraIndex);
            }

            // Equal start and end times mean the whole recorded range, from OldestDate up to the
            // current UTC time.
            if (startTime == endTime)
            {
                startTime = OldestDate;
                endTime = DateTime.UtcNow;
            }

            // A cameraID of 0 in metaSearch stands for a multi-camera search, unlike Download,
            // which records its single camera here.
            metaSearch.cameraID = 0;
            metaSearch.startTime = startTime;
            metaSearch.endTime = endTime;
            metaSearch.type = type;
            // mode is stored unchanged, so any non-zero value takes the non-blocking branch below,
            // while CancelSearch later compares it with 1.
            metaSearch.syncmode = mode;

            myStateChange(StateType.SEARCH_SEARCHING);

            //SearchAdditionalTimeForDST
            startTime = startTime.AddSeconds(-1 * SearchAdditionalTimeForDST);
            // In blocking mode these padded times are not used. Each camera's chunks are rebuilt
            // from metaSearch's unpadded times, and only the last chunk is padded.
            endTime = endTime.AddSeconds(SearchAdditionalTimeForDST);
            //### EVAPI_Search application
            if (metaSearch.syncmode == 0)
            {
                List<MetaData> searchResult = new List<MetaData>();

                //Devid 2 hours search
                double maxspan = 2;
                for (int c = 0; c < CameraID.Length; c++)
                {
                    uint[] cameraID = new uint[] { CameraID[c] };
                    // orgstartTime and orgendTime restart from the full range for each camera.
                    DateTime orgstartTime = metaSearch.startTime;
                    DateTime orgendTime = metaSearch.endTime;
                    bool loop = true;

                    // The camera's audio input is searched together with it. Only a positive audio
                    // ID is added, so camera 5 with audio input 9 gives the targets {5, 9}.
                    List<uint> AudioInID = new List<uint>();

                    for (int i = 0; i < cameraID.Length; ++i)
                    {
                        uint audioinID = GetAudioInIDFromCameraID(cameraID[i]);
                        if (0 < audioinID)
                        {
                            AudioInID.Add(audioinID);
                        }
                    }

                    uint[] targetIDArray = new uint[cameraID.Length + AudioInID.Count];
                    int idx = 0;
                    for (int i = 0; i < cameraID.Length; ++i)
                    {
                        targetIDArray[idx] = cameraID[i];
                        ++idx;
                    }
                    for (int i = 0; i < AudioInID.Count; ++i)
                    {
                        targetIDArray[idx] = AudioInID[i];
                        ++idx;
                    }

                    while (loop) // Loop 2 hours search
                    {
                        TimeSpan ts = orgendTime - orgstartTime;
                        // While more than maxspan hours remain, the window end is cut to start
                        // plus two hours. Otherwise this is the final pass.
                        if (maxspan < ts.TotalHours)
                        {
                            orgendTime = orgstartTime.AddHours(maxspan);
                        }
                        else
                        {
                            loop = false;
                            //SearchAdditionalTimeForDST
                            orgstartTime = orgstartTime.AddSeconds(-1 * SearchAdditionalTimeForDST);
                            orgendTime = orgendTime.AddSeconds(SearchAdditionalTimeForDST);
                        }

                        // A negative result from any chunk returns at once. Results gathered so
                        // far are not published, and no completion state is raised.
                        err = search(targetIDArray, orgstartTime, orgendTime, type, ref metaDataList);
                        if (err < 0)
                        {
                            return err;
                        }

                        // The filter and merge steps run on metaDataList after every chunk, before
                        // its entries are copied into searchResult.
                        FilteringSearchResult();
                        ConcentrationSearchResult();

                        //Add searchResult
                        for (int j = 0; j < metaDataList.Count; j++)
                        {
                            // List.IndexOf uses MetaData's equality, so an entry found again in a
                            // later chunk or camera is added only once.
                            if (searchResult.IndexOf(metaDataList[j]) < 0)
                            {
                                searchResult.Add(metaDataList[j]);
                            }
                        }
                        Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Search    Devid sync searching...  Found:" + metaDataList.Count.ToString() + "  Total:" + searchResult.Count.ToString() + "  cameraID:" + cameraID[0].ToString());

                        // The next window starts where this one ended, and its end resets to the
                        // full range end so the span check runs again on the remainder.
                        orgstartTime = orgendTime;
                        orgendTime = metaSearch.endTime;
                    }
                    cameraID = null;
                }

                // SearchResult is built only after every camera and chunk has been searched.
                // SEARCH_COMPLETE is then raised, followed straight away by NO_OPERATION.
                SearchResult = ConvertResultString(searchResult);

                //Complete Message Callback
                myStateChange(StateType.SEARCH_COMPLETE);
                myStateChange(StateType.NO_OPERATION);

                searchResult.Clear();
                searchResult = null;
            }
            else
            {
                //Add audio in list
                List<uint> AudioInID = new List<uint>();

                for (int i = 0; i < CameraID.Length; ++i)
                {
                    uint audioinID = GetAudioInIDFromCameraID(CameraID[i]);
                    if (0 < audioinID)
                    {
                        AudioInID.Add(audioinID);
                    }
                }

                uint[] targetIDArray = new uint[CameraID.Length + AudioInID.Count];
                int idx = 0;
                for (int i = 0; i < CameraID.Length; ++i)
                {
                    targetIDArray[idx] = CameraID[i];
                    ++idx;
                }
                for (int i = 0; i < AudioInID.Count; ++i)
                {
                    targetIDArray[idx] = AudioInID[i];
                    ++idx;
                }

                //search
                err = search(targetIDArray, startTime, endTime, type, ref metaDataList);
                if (err < 0)
                {
                    return err;
                }

                // In non-blocking mode the call returns before results arrive. This single short
                // Select only pumps pending events; results and completion come later through
                // state callbacks.
                err = Library.EVAPI_Select(evHandle, 10);
                if (err < 0)
                {
                    return setEventError(ErrorType.APIError, "[EVAPI_Select]", null, null);
                }
            }

            // In blocking mode 0 means the results are already in SearchResult. In non-blocking
            // mode it means only that the search was started.
            return 0;
        }

        /// <summary>
        /// 検索を中止します。
        /// </summary>
        public int CancelSearch()
        {
            if (InvokeRequired)
            {
                return (int)this.Invoke(new Func<int>(CancelSearch));
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.CancelSearch()");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[CancelSearch]", null, null);
            }

            // A completion event has to be raised by hand only for a non-blocking search that is
            // still running. A blocking search has already reported its completion.
            bool endEventSync = false;
            // Only a syncmode of exactly 1 is checked, and the state must still be
            // SEARCH_SEARCHING for a completion event to be owed.
            if (metaSearch.syncmode == 1)
            {
                if (myState == StateType.SEARCH_SEARCHING)
                {
                    endEventSync = true;
                }
            }

            // The state changes before DummySearch so that callbacks fired by the dummy search see
            // NO_OPERATION rather than a running search.
            myStateChange(StateType.NO_OPERATION);

            DummySearch();

            if (endEventSync)
            {
                // EnableCancelSearchResult set to 0 throws away partial results. Any other value
                // keeps what was gathered up to the cancel.
                if (EnableCancelSearchResult == 0)
                {
                    SearchResult = "";
                }
                else
                {
                    SearchResultWork();
                }
                // The SearchComplete status is raised after SearchResult is settled, so listeners
                // see either an empty string or whatever SearchResultWork leaves.
                setEventSearchStatus(SearchStatus.SearchStatusType.SearchComplete);
            }

            // 0 is returned whenever the handle is open, whether or not a search was running.
            return 0;
        }

        #endregion


    }
}
