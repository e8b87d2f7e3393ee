using System;
using System.Diagnostics;
using System.Globalization;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;
using PTZControl = CALRIVEX.Lib.VIApi.UserVIAPI.PTZControl;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Camera head control of a recorder's camera (its index), as the video server control (VIApi) offers it:
    /// PanTilt with the VIApi direction numbers (PTZControl: stop, left, right, down, up and the diagonals) at
    /// a speed, Zoom (0 stop, 5 wide, 6 tele: the numbers the recorder plug-in sends), preset recall and entry
    /// (the current position under the preset number). Over EVAPI_PTZPan/Tilt/Zoom (-1, 0, 1: left/down/wide,
    /// stop, right/up/tele), EVAPI_PTZSetPanSpeed/SetTiltSpeed, EVAPI_PTZGotoPreset and EVAPI_PTZCreatePresetById.
    /// </summary>
    public partial class UserEvAPI
    {
        /// <summary>Zoom commands of Zoom.</summary>
        public enum ZoomCommand
        {
            Stop = 0,
            Wide = 5,
            Tele = 6,
        }

        /// <summary>Moves (or with PTZControl.Stop stops) the head of the camera in a direction at a speed.</summary>
        public int PanTilt(UInt32 CameraIndex, int dir, int speed)
        {
            int pan, tilt;
            switch ((PTZControl)dir)
            {
                case PTZControl.Stop: pan = 0; tilt = 0; break;
                case PTZControl.PanLeft: pan = -1; tilt = 0; break;
                case PTZControl.PanRight: pan = 1; tilt = 0; break;
                case PTZControl.TiltDown: pan = 0; tilt = -1; break;
                case PTZControl.TiltUp: pan = 0; tilt = 1; break;
                case PTZControl.LeftUp: pan = -1; tilt = 1; break;
                case PTZControl.RightUp: pan = 1; tilt = 1; break;
                case PTZControl.LeftDown: pan = -1; tilt = -1; break;
                case PTZControl.RightDown: pan = 1; tilt = -1; break;
                default:
                    return setEventError(ErrorType.ParameterError, "direction is invalid. (" + dir + ")");
            }
            return Ptz("PanTilt", CameraIndex, id =>
            {
                if (pan != 0 && (Library.EVAPI_PTZSetPanSpeed(evHandle, id, speed) < 0 || Library.EVAPI_PTZPan(evHandle, id, pan) < 0))
                {
                    return -1;
                }
                if (tilt != 0 && (Library.EVAPI_PTZSetTiltSpeed(evHandle, id, speed) < 0 || Library.EVAPI_PTZTilt(evHandle, id, tilt) < 0))
                {
                    return -1;
                }
                // a move in one axis leaves the other as it is; the stop ends both
                return pan == 0 && tilt == 0 ? Math.Min(Library.EVAPI_PTZPan(evHandle, id, 0), Library.EVAPI_PTZTilt(evHandle, id, 0)) : 0;
            });
        }

        /// <summary>Zooms the camera wide or tele, or stops its zoom (ZoomCommand).</summary>
        public int Zoom(UInt32 CameraIndex, int dir)
        {
            if (!Enum.IsDefined(typeof(ZoomCommand), dir))
            {
                return setEventError(ErrorType.ParameterError, "direction is invalid. (" + dir + ")");
            }
            int command = dir == (int)ZoomCommand.Wide ? -1 : dir == (int)ZoomCommand.Tele ? 1 : 0;
            return Ptz("Zoom", CameraIndex, id => Library.EVAPI_PTZZoom(evHandle, id, command));
        }

        /// <summary>Moves the head of the camera to a registered preset.</summary>
        public int PresetSet(UInt32 CameraIndex, UInt32 presetNo)
        {
            return Ptz("PresetSet", CameraIndex, id => Library.EVAPI_PTZGotoPreset(evHandle, id, presetNo));
        }

        /// <summary>Registers the present position of the camera's head as the preset (named by its number).</summary>
        public int PresetReg(UInt32 CameraIndex, UInt32 presetNo)
        {
            return Ptz("PresetReg", CameraIndex, id =>
                Library.EVAPI_PTZCreatePresetById(evHandle, id, (int)presetNo, presetNo.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>Runs a head command on the camera of the index (on the control's thread): 0, or an ErrorType.</summary>
        private int Ptz(string name, UInt32 CameraIndex, Func<UInt32, int> command)
        {
            if (InvokeRequired)
            {
                return (int)Invoke(new Func<string, UInt32, Func<UInt32, int>, int>(Ptz), name, CameraIndex, command);
            }
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI." + name + "(" + CameraIndex + ")");

            if (evHandle == IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[" + name + "]");
            }
            if (CheckCameraIndexRange(CameraIndex) != 0)
            {
                return setEventError(ErrorType.ParameterError, "index is out of range. (index:" + CameraIndex + ")");
            }
            if (command(Library.EVAPI_GetCameraId(evHandle, CameraIndex)) < 0)
            {
                return setEventError(ErrorType.APIError, "[" + name + "]");
            }
            return 0;
        }
    }
}
