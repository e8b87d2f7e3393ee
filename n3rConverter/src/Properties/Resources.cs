/*
 * Supplies the converter's button images and sixteen mic volume levels as static Bitmap
 * properties. Each property calls Blank, so every read builds a new 32x32 bitmap. The properties
 * share no state and need no call order.
 */
using System.Drawing;

namespace n3rconverter.Properties
{
    /// <summary>
    /// Images of the converter's buttons and mic volume icon. The images are not in the first
    /// commit: each is a blank (transparent) placeholder of the icon size.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank()
        {
            // A new Bitmap of this size is 32bpp ARGB with every pixel zero, which makes it fully
            // transparent. Each read creates a new instance, so two reads never return the same
            // object, and the caller owns and disposes what it gets.
            return new Bitmap(32, 32);
        }

        internal static Bitmap StatusAnnotations_Play_32xLG { get { return Blank(); } }
        internal static Bitmap StatusAnnotations_Stop_32xLG { get { return Blank(); } }
        internal static Bitmap bk_b_set { get { return Blank(); } }
        /// <summary>
        /// All sixteen levels return the same blank image, so switching from one level to another
        /// changes nothing on screen.
        /// </summary>
        internal static Bitmap micVolume_01 { get { return Blank(); } }
        internal static Bitmap micVolume_02 { get { return Blank(); } }
        internal static Bitmap micVolume_03 { get { return Blank(); } }
        internal static Bitmap micVolume_04 { get { return Blank(); } }
        internal static Bitmap micVolume_05 { get { return Blank(); } }
        internal static Bitmap micVolume_06 { get { return Blank(); } }
        internal static Bitmap micVolume_07 { get { return Blank(); } }
        internal static Bitmap micVolume_08 { get { return Blank(); } }
        internal static Bitmap micVolume_09 { get { return Blank(); } }
        internal static Bitmap micVolume_10 { get { return Blank(); } }
        internal static Bitmap micVolume_11 { get { return Blank(); } }
        internal static Bitmap micVolume_12 { get { return Blank(); } }
        internal static Bitmap micVolume_13 { get { return Blank(); } }
        internal static Bitmap micVolume_14 { get { return Blank(); } }
        internal static Bitmap micVolume_15 { get { return Blank(); } }
        internal static Bitmap micVolume_16 { get { return Blank(); } }
    }
}
