/*
 * Resolves WPF resources from the application-wide resource dictionary, mostly as Brush icons, for
 * equipment models, pan-tilt camera types, folder states, layout codes and a few fixed tree
 * entries, plus three font sizes. Every lookup goes through GetResources, which returns null for a
 * missing key. The icon methods turn their input into a resource key with a switch, then cast with
 * "as Brush", so the caller gets null when the input matches no case, the key is missing, or the
 * resource is not a Brush. Each normal icon getter has a selected twin whose keys add "_SELECTED".
 * The equipment getters either read the model string from EquipmentManager by ID or take it
 * directly.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using Lorvolin.Bus.Asx.FW.Equipments;


    /// <summary>
    /// A static class for resource assist
    /// </summary>
    public static class ResourceAssistant
    {
        /// <summary>
        /// icon key name for icon type
        /// </summary>
        public const string ICON_TYPE = "IconType";   

        /// <summary>
        /// These values are compared against a model string, and the comparison is exact and
        /// case-sensitive, so "hd300" or "HD300 " matches no case. The resource keys used below are
        /// the constant names, not these values.
        /// </summary>
        public const string ICON_TYPE_HD300 = "HD300";

        /// <summary>
        /// HD350 has no icon of its own: every equipment getter sends it to the HD300 resource
        /// keys.
        /// </summary>
        public const string ICON_TYPE_HD350 = "HD350";

        public const string ICON_TYPE_ND300 = "ND300";

        /// <summary>
        /// ND300A shares the ND300 resource keys in all four equipment getters.
        /// </summary>
        public const string ICON_TYPE_ND300A = "ND300A";

        public const string ICON_TYPE_ND200 = "ND200";

        public const string ICON_TYPE_NT304 = "NT304";

        public const string ICON_TYPE_ND400 = "ND400";

        public const string ICON_TYPE_NX400 = "NX400";

        public const string ICON_TYPE_HD600 = "HD600";

        public const string ICON_TYPE_NV200 = "NV200";

        public const string ICON_TYPE_GXD400 = "GXD400";

        public const string ICON_TYPE_FISHEYE_CAMERA = "FishEyeCamera";

        public const string ICON_TYPE_CAMERA_4K2K = "Camera4K2K";

        public const string ICON_TYPE_GXE100 = "GXE100";

        /// <summary>
        /// Here the value and the constant name differ. A model string equal to this value produces
        /// the resource key "ICON_TYPE_TALVATO_DVR", so changing the value affects matching, while
        /// the resource dictionary must keep the name-based key.
        /// </summary>
        public const string ICON_TYPE_TALVATO_DVR = "SANYODVR";

        public const string ICON_TYPE_ASR500 = "ASR500";

        public const string ICON_TYPE_ASF900 = "ASF900";
        
        public const string ICON_TYPE_VI_SERVER = "VI";

        /// <summary>
        /// Pan-tilt type numbers used as case labels in GetCameraIcon and GetCameraSelectedIcon.
        /// They are not in numeric order, for example 1, 9, 10, 11, 6. They must stay distinct,
        /// because two constants with the same value would be duplicate case labels and the
        /// switches would not compile.
        /// </summary>
        public const int PAN_TILT_TYPE_DOME_CAMERA_01 = 1;

        public const int PAN_TILT_TYPE_DOME_CAMERA_02 = 9;

        public const int PAN_TILT_TYPE_DOME_CAMERA_03 = 10;

        public const int PAN_TILT_TYPE_DOME_CAMERA_04 = 11;

        public const int PAN_TILT_TYPE_DOME_CAMERA_05 = 6;

        public const int PAN_TILT_TYPE_DOME_CAMERA_06 = 8;

        public const int PAN_TILT_TYPE_DOME_CAMERA_07 = 13;

        public const int PAN_TILT_TYPE_DOME_CAMERA_08 = 12;

        public const int PAN_TILT_TYPE_DOME_CAMERA_09 = 17;

        public const int PAN_TILT_TYPE_DOME_CAMERA_10 = 18;

        public const int PAN_TILT_TYPE_DOME_CAMERA_11 = 24;

        public const int PAN_TILT_TYPE_AEROPTZ_CAMERA = 25;

        public const int PAN_TILT_TYPE_BOX_CAMERA_01 = 2;

        public const int PAN_TILT_TYPE_BOX_CAMERA_02 = 4;

        public const int PAN_TILT_TYPE_BOX_CAMERA_03 = 5;

        public const int PAN_TILT_TYPE_BOX_CAMERA_04 = 19;

        public const int PAN_TILT_TYPE_FISHEYE_CAMERA_01 = 20;

        /// <summary>
        /// The fisheye types use 20, 200 and 201. The values only have to differ from the other
        /// pan-tilt constants. They are not compared with the layout codes.
        /// </summary>
        public const int PAN_TILT_TYPE_FISHEYE_CAMERA_02 = 200;

        public const int PAN_TILT_TYPE_FISHEYE_CAMERA_03 = 201;

        public const int PAN_TILT_TYPE_NETWORK_MIC = 23;

        /// <summary>
        /// get resources by its key name
        /// </summary>
        /// <param name="name">key name of the resource</param>
        /// <returns>target resource or null if not found</returns>
        public static object GetResources(string name)
        {
            // Stays null unless the key is found, so a missing resource reaches the caller as
            // null.
            object ret = null;

            // Application.Current must be set, meaning the call has to run inside a started WPF
            // Application. Otherwise this line throws a NullReferenceException before any key is
            // checked.
            if (Application.Current.Resources.Contains(name))
            {
                // The result is untyped. Icon callers narrow it with "as Brush", and the font
                // getters unbox it with a direct cast, so the stored type decides which callers
                // succeed.
                ret = Application.Current.Resources[name];
            }

            return ret;
        }

        /// <summary>
        /// Get icon of specified equipment model
        /// </summary>
        /// <param name="equipmentID">equipment id</param>
        /// <returns>icon object</returns>
        public static Brush GetEquipmentIcon(int equipmentID)
        {
            // GetInfo returns an object for the ICON_TYPE key of this equipment. The switch below
            // decides from that value alone which brush is loaded.
            object iconType = EquipmentManager.Instance.GetInfo(equipmentID, ICON_TYPE, null);
            Brush icon = null;

            // by Icon type
            switch (iconType)
            {
                // The cases are constant patterns on an object. A case matches only when iconType
                // is a string with exactly this text. Null, a number or any other type matches
                // nothing and the method returns null.
                case ICON_TYPE_HD300:
                case ICON_TYPE_HD350:
                    // HD300 and HD350 both land here. A model string of "HD350" loads the resource
                    // keyed "ICON_TYPE_HD300".
                    icon = GetResources("ICON_TYPE_HD300") as Brush;
                    break;

                case ICON_TYPE_ND300:
                case ICON_TYPE_ND300A:
                    icon = GetResources("ICON_TYPE_ND300") as Brush;
                    break;

                case ICON_TYPE_ND200:
                    icon = GetResources("ICON_TYPE_ND200") as Brush;
                    break;

                case ICON_TYPE_NT304:
                    icon = GetResources("ICON_TYPE_NT304") as Brush;
                    break;

                case ICON_TYPE_ND400:
                    icon = GetResources("ICON_TYPE_ND400") as Brush;
                    break;

                case ICON_TYPE_NX400:
                    icon = GetResources("ICON_TYPE_NX400") as Brush;
                    break;

                case ICON_TYPE_HD600:
                    icon = GetResources("ICON_TYPE_HD600") as Brush;
                    break;

                case ICON_TYPE_NV200:
                    icon = GetResources("ICON_TYPE_NV200") as Brush;
                    break;

                case ICON_TYPE_GXD400:
                    icon = GetResources("ICON_TYPE_GXD400") as Brush;
                    break;

                case ICON_TYPE_FISHEYE_CAMERA:
                    icon = GetResources("ICON_TYPE_FISHEYE_CAMERA") as Brush;
                    break;

                case ICON_TYPE_CAMERA_4K2K:
                    icon = GetResources("ICON_TYPE_CAMERA_4K2K") as Brush;
                    break;

                case ICON_TYPE_GXE100:
                    icon = GetResources("ICON_TYPE_GXE100") as Brush;
                    break;

                // The key here is the constant name and not its string value. This differs from
                // most of the other cases, where the two read alike.
                case ICON_TYPE_TALVATO_DVR:
                    icon = GetResources("ICON_TYPE_TALVATO_DVR") as Brush;
                    break;

                case ICON_TYPE_ASR500:
                    icon = GetResources("ICON_TYPE_ASR500") as Brush;
                    break;

                case ICON_TYPE_ASF900:
                    icon = GetResources("ICON_TYPE_ASF900") as Brush;
                    break;
                // The model value is the short "VI", while the resource key is
                // "ICON_TYPE_VI_SERVER".
                case ICON_TYPE_VI_SERVER:
                    icon = GetResources("ICON_TYPE_VI_SERVER") as Brush;
                    break;
            }
            
            // This can be null for an unknown ID value, an unlisted model or a missing resource,
            // so callers binding it must accept a null brush.
            return icon;
        }
        /// <summary>
        /// Get selected icon of specified equipment model
        /// </summary>
        /// <param name="equipmentID">equipment id</param>
        /// <returns>icon object</returns>
        public static Brush GetEquipmentSelectedIcon(int equipmentID)
        {
            // The lookup matches the normal-icon overload case for case. Only the resource keys
            // differ, with "_SELECTED" added, so adding a model means adding it to both switches
            // and both resource keys.
            object iconType = EquipmentManager.Instance.GetInfo(equipmentID, ICON_TYPE, null);
            Brush icon = null;

            // by Icon type
            switch (iconType)
            {
                case ICON_TYPE_HD300:
                case ICON_TYPE_HD350:
                    // HD350 again shares the HD300 entry. Its selected key is
                    // "ICON_TYPE_HD300_SELECTED".
                    icon = GetResources("ICON_TYPE_HD300_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND300:
                case ICON_TYPE_ND300A:
                    icon = GetResources("ICON_TYPE_ND300_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND200:
                    icon = GetResources("ICON_TYPE_ND200_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NT304:
                    icon = GetResources("ICON_TYPE_NT304_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND400:
                    icon = GetResources("ICON_TYPE_ND400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NX400:
                    icon = GetResources("ICON_TYPE_NX400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_HD600:
                    icon = GetResources("ICON_TYPE_HD600_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NV200:
                    icon = GetResources("ICON_TYPE_NV200_SELECTED") as Brush;
                    break;

                case ICON_TYPE_GXD400:
                    icon = GetResources("ICON_TYPE_GXD400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_FISHEYE_CAMERA:
                    icon = GetResources("ICON_TYPE_FISHEYE_CAMERA_SELECTED") as Brush;
                    break;

                case ICON_TYPE_CAMERA_4K2K:
                    icon = GetResources("ICON_TYPE_CAMERA_4K2K_SELECTED") as Brush;
                    break;

                case ICON_TYPE_GXE100:
                    icon = GetResources("ICON_TYPE_GXE100_SELECTED") as Brush;
                    break;

                case ICON_TYPE_TALVATO_DVR:
                    icon = GetResources("ICON_TYPE_TALVATO_DVR_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ASR500:
                    icon = GetResources("ICON_TYPE_ASR500_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ASF900:
                    icon = GetResources("ICON_TYPE_ASF900_SELECTED") as Brush;
                    break;
                case ICON_TYPE_VI_SERVER:
                    icon = GetResources("ICON_TYPE_VI_SERVER_SELECTED") as Brush;
                    break;
            }

            // It returns null under the same conditions as GetEquipmentIcon(int), including when
            // only the selected resource is missing.
            return icon;
        }
        /// <summary>
        /// Get icon of specified model name
        /// </summary>
        /// <param name="modelName">model name</param>
        /// <returns>icon object</returns>
        public static Brush GetEquipmentIcon(string modelName)
        {
            // This overload skips EquipmentManager and switches directly on the model string. A
            // null modelName matches no case and yields null without throwing.
            Brush icon = null;

            // by Icon type
            switch (modelName)
            {
                // This case list repeats the one in GetEquipmentIcon(int). The two must be kept in
                // step, or the same model would show an icon by ID but not by name, or the other
                // way round.
                case ICON_TYPE_HD300:
                case ICON_TYPE_HD350:
                    icon = GetResources("ICON_TYPE_HD300") as Brush;
                    break;

                case ICON_TYPE_ND300:
                case ICON_TYPE_ND300A:
                    icon = GetResources("ICON_TYPE_ND300") as Brush;
                    break;

                case ICON_TYPE_ND200:
                    icon = GetResources("ICON_TYPE_ND200") as Brush;
                    break;

                case ICON_TYPE_NT304:
                    icon = GetResources("ICON_TYPE_NT304") as Brush;
                    break;

                case ICON_TYPE_ND400:
                    icon = GetResources("ICON_TYPE_ND400") as Brush;
                    break;

                case ICON_TYPE_NX400:
                    icon = GetResources("ICON_TYPE_NX400") as Brush;
                    break;

                case ICON_TYPE_HD600:
                    icon = GetResources("ICON_TYPE_HD600") as Brush;
                    break;

                case ICON_TYPE_NV200:
                    icon = GetResources("ICON_TYPE_NV200") as Brush;
                    break;

                case ICON_TYPE_GXD400:
                    icon = GetResources("ICON_TYPE_GXD400") as Brush;
                    break;

                case ICON_TYPE_FISHEYE_CAMERA:
                    icon = GetResources("ICON_TYPE_FISHEYE_CAMERA") as Brush;
                    break;

                case ICON_TYPE_CAMERA_4K2K:
                    icon = GetResources("ICON_TYPE_CAMERA_4K2K") as Brush;
                    break;

                case ICON_TYPE_GXE100:
                    icon = GetResources("ICON_TYPE_GXE100") as Brush;
                    break;

                case ICON_TYPE_TALVATO_DVR:
                    icon = GetResources("ICON_TYPE_TALVATO_DVR") as Brush;
                    break;

                case ICON_TYPE_ASR500:
                    icon = GetResources("ICON_TYPE_ASR500") as Brush;
                    break;

                case ICON_TYPE_ASF900:
                    icon = GetResources("ICON_TYPE_ASF900") as Brush;
                    break;
                case ICON_TYPE_VI_SERVER:
                    icon = GetResources("ICON_TYPE_VI_SERVER") as Brush;
                    break;
            }

            // Null when the name is unlisted or the resource is missing or is not a Brush.
            return icon;
        }
        /// <summary>
        /// Get selected icon of specified model name
        /// </summary>
        /// <param name="modelName">model name</param>
        /// <returns>icon object</returns>
        public static Brush GetEquipmentSelectedIcon(string modelName)
        {
            // This is the string-keyed twin of GetEquipmentSelectedIcon(int) and uses the same
            // "_SELECTED" keys.
            Brush icon = null;

            // by Icon type
            switch (modelName)
            {
                // A model string of "HD350" resolves to "ICON_TYPE_HD300_SELECTED", the same as
                // lookup by ID.
                case ICON_TYPE_HD300:
                case ICON_TYPE_HD350:
                    icon = GetResources("ICON_TYPE_HD300_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND300:
                case ICON_TYPE_ND300A:
                    icon = GetResources("ICON_TYPE_ND300_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND200:
                    icon = GetResources("ICON_TYPE_ND200_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NT304:
                    icon = GetResources("ICON_TYPE_NT304_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ND400:
                    icon = GetResources("ICON_TYPE_ND400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NX400:
                    icon = GetResources("ICON_TYPE_NX400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_HD600:
                    icon = GetResources("ICON_TYPE_HD600_SELECTED") as Brush;
                    break;

                case ICON_TYPE_NV200:
                    icon = GetResources("ICON_TYPE_NV200_SELECTED") as Brush;
                    break;

                case ICON_TYPE_GXD400:
                    icon = GetResources("ICON_TYPE_GXD400_SELECTED") as Brush;
                    break;

                case ICON_TYPE_FISHEYE_CAMERA:
                    icon = GetResources("ICON_TYPE_FISHEYE_CAMERA_SELECTED") as Brush;
                    break;

                case ICON_TYPE_CAMERA_4K2K:
                    icon = GetResources("ICON_TYPE_CAMERA_4K2K_SELECTED") as Brush;
                    break;

                case ICON_TYPE_GXE100:
                    icon = GetResources("ICON_TYPE_GXE100_SELECTED") as Brush;
                    break;

                case ICON_TYPE_TALVATO_DVR:
                    icon = GetResources("ICON_TYPE_TALVATO_DVR_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ASR500:
                    icon = GetResources("ICON_TYPE_ASR500_SELECTED") as Brush;
                    break;

                case ICON_TYPE_ASF900:
                    icon = GetResources("ICON_TYPE_ASF900_SELECTED") as Brush;
                    break;
                case ICON_TYPE_VI_SERVER:
                    icon = GetResources("ICON_TYPE_VI_SERVER_SELECTED") as Brush;
                    break;
            }
            // Null for unlisted names, exactly as in the unselected string overload.
            return icon;
        }

        /// <summary>
        /// Get folder icon of specified type
        /// </summary>
        /// <param name="type">folder icon type</param>
        /// <returns>icon object</returns>
        public static Brush GetFolderIcon(int type)
        {
            // In the type codes, bit 0 marks selected and bit 1 marks open. So 0 is closed, 1 is
            // closed and selected, 2 is open, and 3 (binary 11) is open and selected. Any other
            // value, such as -1 or 4, returns null.
            Brush icon = null;

            // by Icon type
            switch (type)
            {
                // Closed and not selected is the plain folder resource.
                case 0:
                    icon = GetResources("ICON_TYPE_FOLDER") as Brush;
                    break;

                case 1:
                    icon = GetResources("ICON_TYPE_FOLDER_SELECTED") as Brush;
                    break;

                case 2:
                    icon = GetResources("ICON_TYPE_FOLDER_OPEN") as Brush;
                    break;

                // Both bits are set, so the open folder's selected resource is used.
                case 3:
                    icon = GetResources("ICON_TYPE_FOLDER_OPEN_SELECTED") as Brush;
                    break;
            }
            return icon;
        }

        /// <summary>
        /// Get camera icon of specified pan tilt type
        /// </summary>
        /// <param name="ptType">target ptType</param>
        /// <returns>icon object</returns>
        public static Brush GetCameraIcon(int ptType)
        {
            // This stays null for pan-tilt types with no case below.
            Brush icon = null;

            // Matching is by the numeric value of the constants. For example, ptType 9 resolves to
            // "PAN_TILT_TYPE_DOME_CAMERA_02", because that constant holds 9.
            switch (ptType)
            {
                case PAN_TILT_TYPE_DOME_CAMERA_01:
                    // The call is qualified with the class name but is the same GetResources
                    // method as above. Its key repeats the constant name.
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_01") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_02") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_03") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_04:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_04") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_05:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_05") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_06:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_06") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_07:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_07") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_08:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_08") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_09:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_09") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_10:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_10") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_11:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_11") as Brush;
                    break;

                // AEROPTZ uses 25, which is next to DOME_CAMERA_11 (24) in value but has its own
                // resource key.
                case PAN_TILT_TYPE_AEROPTZ_CAMERA:

                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_AEROPTZ_CAMERA") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_01:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_01") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_02") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_03") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_04:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_04") as Brush;
                    break;

                case PAN_TILT_TYPE_FISHEYE_CAMERA_01:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_01") as Brush;
                    break;

                // A ptType of 200 selects the second fisheye resource. Numbers between 21 and 199
                // that have no constant, such as 100, reach the default branch.
                case PAN_TILT_TYPE_FISHEYE_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_02") as Brush;
                    break;

                case PAN_TILT_TYPE_FISHEYE_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_03") as Brush;
                    break;

                // The default branch leaves icon null. An unlisted type such as 3 or 7 therefore
                // returns null rather than a fallback image.
                default:
                    break;
            }

            return icon;
        }
        /// <summary>
        /// Get selected camera icon of specified pan tilt type
        /// </summary>
        /// <param name="ptType">target ptType</param>
        /// <returns>icon object</returns>
        public static Brush GetCameraSelectedIcon(int ptType)
        {
            // Same case table as GetCameraIcon, with "_SELECTED" added to each key. Any new
            // pan-tilt type must be added to both methods.
            Brush icon = null;

            switch (ptType)
            {
                case PAN_TILT_TYPE_DOME_CAMERA_01:
                    // Type 1 maps to the selected variant of the first dome camera brush.
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_01_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_02_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_03_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_04:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_04_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_05:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_05_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_06:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_06_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_07:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_07_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_08:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_08_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_09:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_09_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_10:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_10_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_DOME_CAMERA_11:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_DOME_CAMERA_11_SELECTED") as Brush;
                    break;

                // Type 25 resolves to "PAN_TILT_TYPE_AEROPTZ_CAMERA_SELECTED".
                case PAN_TILT_TYPE_AEROPTZ_CAMERA:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_AEROPTZ_CAMERA_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_01:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_01_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_02_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_03_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_BOX_CAMERA_04:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_BOX_CAMERA_04_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_FISHEYE_CAMERA_01:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_01_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_FISHEYE_CAMERA_02:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_02_SELECTED") as Brush;
                    break;

                case PAN_TILT_TYPE_FISHEYE_CAMERA_03:
                    icon = ResourceAssistant.GetResources("PAN_TILT_TYPE_FISHEYE_CAMERA_03_SELECTED") as Brush;
                    break;

                // Unlisted types again return null.
                default:
                    break;
            }

            return icon;
        }
        /// <summary>
        /// Get group icon of specified screen count
        /// </summary>
        /// <param name="dbScreenCount">DB number of screen count</param>
        /// <returns>icon object</returns>
        public static Brush GetGroupIcon(int dbScreenCount)
        {
            // This stays null when the layout code has no case.
            Brush icon = null;
            // The switch expects the stored layout code, not the count from
            // LayoutAssistant.GetScreenCount. For example, 201 gives "GROUP_02A", but
            // GetScreenCount(201) is 2, and 2 has no case, so passing the count returns null.
            switch (dbScreenCount)
            {
                // The single-screen code is 1, the same as its count. It has no lettered variants.
                case LayoutAssistant.DB_ONE_SCREEN:
                    icon = GetResources("GROUP_01") as Brush;
                    break;

                case LayoutAssistant.DB_TWO_A_SCREEN:
                    icon = GetResources("GROUP_02A") as Brush;
                    break;

                case LayoutAssistant.DB_TWO_B_SCREEN:
                    icon = GetResources("GROUP_02B") as Brush;
                    break;

                case LayoutAssistant.DB_THREE_A_SCREEN:
                    icon = GetResources("GROUP_03A") as Brush;
                    break;

                case LayoutAssistant.DB_THREE_B_SCREEN:
                    icon = GetResources("GROUP_03B") as Brush;
                    break;

                case LayoutAssistant.DB_THREE_C_SCREEN:
                    icon = GetResources("GROUP_03C") as Brush;
                    break;

                // The plain four-screen code is 4. The lettered layouts 401 to 405 each get their
                // own group brush, even though GetScreenCount maps all of them to 4.
                case LayoutAssistant.DB_FOUR_SCREEN:
                    icon = GetResources("GROUP_04") as Brush;
                    break;

                case LayoutAssistant.DB_FOUR_A_SCREEN:
                    icon = GetResources("GROUP_04A") as Brush;
                    break;

                case LayoutAssistant.DB_FOUR_B_SCREEN:
                    icon = GetResources("GROUP_04B") as Brush;
                    break;

                case LayoutAssistant.DB_FOUR_C_SCREEN:
                    icon = GetResources("GROUP_04C") as Brush;
                    break;

                case LayoutAssistant.DB_FOUR_D_SCREEN:
                    icon = GetResources("GROUP_04D") as Brush;
                    break;

                case LayoutAssistant.DB_FOUR_E_SCREEN:
                    icon = GetResources("GROUP_04E") as Brush;
                    break;

                case LayoutAssistant.DB_FIVE_SCREEN:
                    icon = GetResources("GROUP_05") as Brush;
                    break;

                case LayoutAssistant.DB_SIX_SCREEN:
                    icon = GetResources("GROUP_06") as Brush;
                    break;

                // The lettered six-screen layout uses code 603, so its resource "GROUP_06A" is
                // reached only with 603, not with 601.
                case LayoutAssistant.DB_SIX_A_SCREEN:
                    icon = GetResources("GROUP_06A") as Brush;
                    break;

                case LayoutAssistant.DB_SEVEN_SCREEN:
                    icon = GetResources("GROUP_07") as Brush;
                    break;

                // Code 701 is the only lettered seven-screen layout and maps to "GROUP_07A".
                case LayoutAssistant.DB_SEVEN_A_SCREEN:
                    icon = GetResources("GROUP_07A") as Brush;
                    break;

                case LayoutAssistant.DB_NINE_SCREEN:
                    icon = GetResources("GROUP_09") as Brush;
                    break;

                case LayoutAssistant.DB_TEN_SCREEN:
                    icon = GetResources("GROUP_10") as Brush;
                    break;

                case LayoutAssistant.DB_THIRTEEN_SCREEN:
                    icon = GetResources("GROUP_13") as Brush;
                    break;

                // Sixteen is also the count above which LayoutAssistant.CheckScreenCount requires
                // the Video25 option. The group icon itself is returned whatever options are set.
                case LayoutAssistant.DB_SIXTEEN_SCREEN:
                    icon = GetResources("GROUP_16") as Brush;
                    break;

                case LayoutAssistant.DB_TWENTY_FIVE_SCREEN:
                    icon = GetResources("GROUP_25") as Brush;
                    break;

                case LayoutAssistant.DB_THIRTY_SIX_SCREEN:
                    icon = GetResources("GROUP_36") as Brush;
                    break;

                case LayoutAssistant.DB_FORTY_NINE_SCREEN:
                    icon = GetResources("GROUP_49") as Brush;
                    break;

                // 64 is the largest layout code with a group icon. Larger values return null.
                case LayoutAssistant.DB_SIXTY_FOUR_SCREEN:
                    icon = GetResources("GROUP_64") as Brush;
                    break;

            }

            // Null for any code not listed above, including counts such as 2, 3 or 8.
            return icon;
        }
        /// <summary>
        /// Get Map icon 
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetMapIcon()
        {
            // Null if "ICON_TYPE_MAP" is missing or holds something other than a Brush.
            return GetResources("ICON_TYPE_MAP") as Brush;
        }

        /// <summary>
        /// Get Select Map icon 
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetMapSelectedIcon()
        {
            // This is the selected pair of GetMapIcon and follows the same "_SELECTED" key rule.
            return GetResources("ICON_TYPE_MAP_SELECTED") as Brush;
        }

        /// <summary>
        /// Get All Devices Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllDevicesIcon()
        {
            // These fixed tree-entry icons take no input. They depend only on the named resource
            // being present as a Brush.
            return GetResources("ALL_DEVICES_ICON") as Brush;
        }

        /// <summary>
        /// Get All Devices Selected Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllDevicesSelectedIcon()
        {
            // Null under the same conditions as GetAllDevicesIcon, checked against the selected
            // key.
            return GetResources("ALL_DEVICES_ICON_SELECTED") as Brush;
        }

        /// <summary>
        /// Get All Recoreders Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllRecoredersIcon()
        {
            // The resource key is spelled "RECORDERS", unlike the method name, so the key shown
            // here is the one the dictionary must contain.
            return GetResources("ALL_RECORDERS_ICON") as Brush;
        }

        /// <summary>
        /// Get All Recoreders Selected Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllRecoredersSelectedIcon()
        {
            // Returns the selected recorder brush, or null when the key is absent.
            return GetResources("ALL_RECORDERS_ICON_SELECTED") as Brush;
        }

        /// <summary>
        /// Get All Cameras Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllCamerasIcon()
        {
            // Camera-list icon. It is independent of the pan-tilt type icons above.
            return GetResources("ALL_CAMERAS_ICON") as Brush;
        }

        /// <summary>
        /// Get All Cameras Selected Icon
        /// </summary>
        /// <returns>Brush object</returns>
        public static Brush GetAllCamerasSelectedIcon()
        {
            // Selected variant of the camera-list icon.
            return GetResources("ALL_CAMERAS_ICON_SELECTED") as Brush;
        }

        /// <summary>
        /// Get large application font size
        /// </summary>
        /// <returns>font size</returns>
        public static double GetLargeFontSize()
        {
            // This is an unboxing cast, not a conversion, so the resource must be stored as a
            // double. A missing key gives null, and unboxing null throws a NullReferenceException.
            // A resource stored as an int or a string throws an InvalidCastException.
            return (double)GetResources("ApplicationFontSize_L");
        }
        /// <summary>
        /// Get middle application font size
        /// </summary>
        /// <returns>font size</returns>
        public static double GetMiddleFontSize()
        {
            // Same precondition as GetLargeFontSize: "ApplicationFontSize_M" must exist and hold a
            // double.
            return (double)GetResources("ApplicationFontSize_M");
        }

        /// <summary>
        /// Get small application font size
        /// </summary>
        /// <returns>font size</returns>
        public static double GetSmallFontSize()
        {
            // Same precondition: "ApplicationFontSize_S" must exist and hold a double, or the cast
            // throws.
            return (double)GetResources("ApplicationFontSize_S");
        }
    }
}
