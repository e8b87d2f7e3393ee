/*
 * Defines named integer codes for dome, box, fisheye, PTZ and microphone device types, for
 * comparison within this assembly.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    internal class PanTiltTypeItem
    {
        /// <summary>
        /// Codes are neither sequential nor ordered by value, and every value here is distinct, so
        /// a new entry must use an unused number.
        /// </summary>
        public const int DomeTypeCamera01 = 1;
        public const int DomeTypeCamera02 = 9;
        public const int DomeTypeCamera03 = 10;
        public const int DomeTypeCamera04 = 11;
        public const int DomeTypeCamera05 = 6;
        public const int DomeTypeCamera06 = 8;
        public const int DomeTypeCamera07 = 13;
        public const int DomeTypeCamera08 = 12;
        public const int DomeTypeCamera09 = 17;
        public const int BoxTypeCamera01 = 2;
        public const int BoxTypeCamera02 = 4;
        public const int BoxTypeCamera03 = 5;
        public const int DomeTypeCamera10 = 18;
        public const int BoxTypeCamera04 = 19;
        public const int FishEyeTypeCamera01 = 20;
        public const int NetworkMic = 23;
        public const int DomeTypeCamera11 = 24;
        public const int AeroPtzCamera = 25;
        /// <summary>
        /// The fixed and PTZ variants of the same dome model have separate codes, 30 and 31.
        /// </summary>
        public const int DomeTypeCamera12Fix = 30;
        public const int DomeTypeCamera12Ptz = 31;
        /// <summary>
        /// These two fisheye codes jump to 200 and 201, above the range 1–31 used by every other
        /// entry.
        /// </summary>
        public const int FishEyeTypeCamera02 = 200;
        public const int FishEyeTypeCamera03 = 201;
    }
}
