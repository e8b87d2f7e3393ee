/*
 * Holds fixed integer codes for item types: recorder, camera or mic, camera resource, mic
 * resource, and zero for no link.
 */
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class GetTargetItem
    {
        public const int ItemTypeRecorder         = 1;
        public const int ItemTypeCameraOrMic      = 2;
        public const int ItemTypeCameraResource   = 20;
        public const int ItemTypeMicResource      = 21;
        public const int ItemTypeNoLink           = 0;
    }
}
