/*
 * Holds two public, non-readonly static strings that any code can read or reassign.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    internal static class IpResurt
    {
        public static string sucsess = "";
        /// <summary>
        /// The resource text is read once, when the class is first initialized.
        /// </summary>
        public static string failed = SettingMessageResource.EASY_SETTING_DEVICE_0018;
    }
}
