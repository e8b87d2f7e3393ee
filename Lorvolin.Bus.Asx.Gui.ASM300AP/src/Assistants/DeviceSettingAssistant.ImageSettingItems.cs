/*
 * Builds the option lists for the device settings screens as small two-column DataTables, with one
 * factory method per setting. Every method creates a new table with a string "Text" column for the
 * label and an int "Value" column for the code. It then adds one row per choice, in the order the
 * choices should appear. Most labels are read from SettingMessageResource when the method is
 * called, and one list also uses fixed literal labels. The methods share no state and can be
 * called in any order, since each call returns an independent table.
 */
using System.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        #region 更新間隔
        /// <summary>
        /// Returns five rows coded 0 through 4, each labelled by its own SYSTEM_SETTING_REFINTR
        /// resource entry. A new table is built on every call, so a caller that edits the rows does
        /// not affect later calls.
        /// </summary>
        public static DataTable CreateRefreshIntervalItems()
        {
            DataTable serverTimingItems = new DataTable();
            // These column names and types are the contract for every list in this class. Code
            // that reads a row by name must use "Text" and "Value" exactly, and Value holds an
            // int, so a selected value of 2 comes back boxed as an int, not a string.
            serverTimingItems.Columns.Add("Text", typeof(string));
            serverTimingItems.Columns.Add("Value", typeof(int));
            serverTimingItems.Rows.Add(SettingMessageResource.SYSTEM_SETTING_REFINTR_0000, 0);
            serverTimingItems.Rows.Add(SettingMessageResource.SYSTEM_SETTING_REFINTR_0001, 1);
            serverTimingItems.Rows.Add(SettingMessageResource.SYSTEM_SETTING_REFINTR_0002, 2);
            serverTimingItems.Rows.Add(SettingMessageResource.SYSTEM_SETTING_REFINTR_0003, 3);
            serverTimingItems.Rows.Add(SettingMessageResource.SYSTEM_SETTING_REFINTR_0004, 4);
            return serverTimingItems;
        }
        #endregion

        #region カメラ設置方法
        /// <summary>
        /// Returns three rows coded 0, 1 and 2. The codes follow insertion order, so the first
        /// label maps to 0 and the last to 2.
        /// </summary>
        public static DataTable CreateInstallationMethodItems()
        {
            DataTable InstallationMethodItems = new DataTable();
            InstallationMethodItems.Columns.Add("Text", typeof(string));
            InstallationMethodItems.Columns.Add("Value", typeof(int));
            InstallationMethodItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0001, 0);
            InstallationMethodItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0002, 1);
            InstallationMethodItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_INSTALLATION_0003, 2);
            return InstallationMethodItems;
        }
        #endregion
        #region 映像をパン／チルト反転する
        /// <summary>
        /// Returns two rows coded 0 and 1, labelled by the INNER_CAMERA_REGISTER_0013 and _0014
        /// resource entries. The same pair also labels the dark correction, back light correction
        /// and VMD alarm lists, so editing either resource text changes all four lists at once.
        /// </summary>
        public static DataTable CreatePanTiltFlipItems()
        {
            DataTable flipEnableItems = new DataTable();
            flipEnableItems.Columns.Add("Text", typeof(string));
            flipEnableItems.Columns.Add("Value", typeof(int));
            flipEnableItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            flipEnableItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014, 1);
            return flipEnableItems;
        }
        #endregion
        #region スーパーダイナミック
        /// <summary>
        /// Returns three rows coded 0 to 2, each labelled by its own SUPER_DYNAMIC resource entry.
        /// </summary>
        public static DataTable CreateSuperDynamic_WideDynamicItems()
        {
            DataTable items = new DataTable();
            items.Columns.Add("Text", typeof(string));
            items.Columns.Add("Value", typeof(int));
            items.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0001, 0);
            items.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0002, 1);
            items.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_SUPER_DYNAMIC_0003, 2);
            return items;
        }
        #endregion
        #region D-CORRECTION
        /// <summary>
        /// Reuses the shared 0013/0014 label pair from the pan/tilt flip list, so its rows are
        /// identical to that list: 0 for the first label, 1 for the second.
        /// </summary>
        public static DataTable CreateDarkCorrectionItems()
        {
            DataTable darkCorrectionItems = new DataTable();
            darkCorrectionItems.Columns.Add("Text", typeof(string));
            darkCorrectionItems.Columns.Add("Value", typeof(int));
            darkCorrectionItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            darkCorrectionItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014, 1);
            return darkCorrectionItems;
        }
        #endregion
        #region パルスランプ発光単位選択
        /// <summary>
        /// Returns three rows coded 0 to 2 from the LAMP resource entries. A stored value outside
        /// that range has no matching row in the table.
        /// </summary>
        public static DataTable CreateLumpDispItems()
        {
            DataTable lumpDispItems = new DataTable();
            lumpDispItems.Columns.Add("Text", typeof(string));
            lumpDispItems.Columns.Add("Value", typeof(int));
            lumpDispItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0001, 0);
            lumpDispItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0002, 1);
            lumpDispItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LAMP_0003, 2);
            return lumpDispItems;
        }
        #endregion
        #region BLC 
        /// <summary>
        /// Another list built from the shared 0013/0014 label pair, giving the same two rows coded
        /// 0 and 1.
        /// </summary>
        public static DataTable CreateBackLightCorrectionItems()
        {
            DataTable backLightCorrectionItems = new DataTable();
            backLightCorrectionItems.Columns.Add("Text", typeof(string));
            backLightCorrectionItems.Columns.Add("Value", typeof(int));
            backLightCorrectionItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            backLightCorrectionItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014, 1);
            return backLightCorrectionItems;
        }
        #endregion
        #region 光量制御
        /// <summary>
        /// Returns three rows coded 0 to 2 from the LIGHT_QUANTITY_CONTROL resource entries.
        /// </summary>
        public static DataTable CreateAmountOfLightControlItems()
        {
            DataTable amountOfLightControlItems = new DataTable();
            amountOfLightControlItems.Columns.Add("Text", typeof(string));
            amountOfLightControlItems.Columns.Add("Value", typeof(int));
            amountOfLightControlItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0001, 0);
            amountOfLightControlItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0002, 1);
            amountOfLightControlItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_LIGHT_QUANTITY_CONTROL_0003, 2);
            return amountOfLightControlItems;
        }
        #endregion
        #region 自動スローシャッタ
        /// <summary>
        /// Returns six rows coded 0 to 5. The resource entries are numbered from 0001, so entry
        /// 0001 carries code 0 and entry 0006 carries code 5, one less than its suffix.
        /// </summary>
        public static DataTable CreateSlowShutterItems()
        {
            DataTable slowShutterItems = new DataTable();
            slowShutterItems.Columns.Add("Text", typeof(string));
            slowShutterItems.Columns.Add("Value", typeof(int));
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0001, 0);
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0002, 1);
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0003, 2);
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0004, 3);
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0005, 4);
            slowShutterItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_AUTO_SLOW_SHUTTER_0006, 5);
            return slowShutterItems;
        }
        #endregion
        #region 白黒切替
        /// <summary>
        /// Returns four rows coded 0 to 3, where only the first label comes from a resource entry.
        /// </summary>
        public static DataTable CreateSwitchingBlackAndWhiteItems()
        {
            DataTable discardCalorModeItems = new DataTable();
            discardCalorModeItems.Columns.Add("Text", typeof(string));
            discardCalorModeItems.Columns.Add("Value", typeof(int));
            discardCalorModeItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
            // Rows 1 to 3 use fixed literal labels, so unlike row 0 they read the same whatever
            // resource text is in use.
            discardCalorModeItems.Rows.Add("Auto1(Normal)", 1);
            discardCalorModeItems.Rows.Add("Auto2(IR Light)", 2);
            discardCalorModeItems.Rows.Add("Auto3(SCC)", 3);
            return discardCalorModeItems;
        }
        #endregion
        #region VMD検出使用
        /// <summary>
        /// Gives the same two rows as the pan/tilt flip list, coded 0 and 1, from the shared label
        /// pair.
        /// </summary>
        public static DataTable CreateVmdAlarmItems()
        {
            DataTable items = new DataTable();
            items.Columns.Add("Text", typeof(string));
            items.Columns.Add("Value", typeof(int));
            items.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            items.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014, 1);
            return items;
        }
        #endregion
        #region VMD検出感度
        /// <summary>
        /// Returns fifteen rows coded 1 to 15. Unlike the other lists, there is no row with code 0,
        /// so a stored value of 0 finds no match here.
        /// </summary>
        public static DataTable CreateVmdSensitivityItems()
        {
            DataTable vmdSensitivityItems = new DataTable();
            vmdSensitivityItems.Columns.Add("Text", typeof(string));
            vmdSensitivityItems.Columns.Add("Value", typeof(int));
            // Here the resource suffix and the code agree: entry 0001 carries code 1 and entry
            // 0015 carries code 15.
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0001, 1);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0002, 2);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0003, 3);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0004, 4);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0005, 5);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0006, 6);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0007, 7);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0008, 8);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0009, 9);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0010, 10);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0011, 11);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0012, 12);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0013, 13);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0014, 14);
            vmdSensitivityItems.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_DETECTION_SENSITIVITY_0015, 15);
            return vmdSensitivityItems;
        }
        #endregion
        #region マイク感度
        /// <summary>
        /// Returns six rows coded 0 to 5. The MICSENS resource entries are numbered from 0000, so
        /// each entry's suffix equals its code; for example, 0003 maps to 3.
        /// </summary>
        public static DataTable CreateMicSensitivityItems()
        {
            DataTable items = new DataTable();
            items.Columns.Add("Text", typeof(string));
            items.Columns.Add("Value", typeof(int));
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0000, 0);
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0001, 1);
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0002, 2);
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0003, 3);
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0004, 4);
            items.Rows.Add(SettingMessageResource.SYSTEM_SETTING_MICSENS_0005, 5);
            return items;
        }
        #endregion
    }
}
