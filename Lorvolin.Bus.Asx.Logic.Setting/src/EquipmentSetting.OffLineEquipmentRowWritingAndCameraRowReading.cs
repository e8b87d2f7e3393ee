/*
 * Copies equipment and camera settings between in-memory models and typed DataSet rows, in both
 * directions. SetOffLineEquipmentRowValues writes an EquipmentModel into an offline equipment row:
 * it encrypts a non-empty login password with DBCommon.StringToTDes, puts a fixed placeholder date
 * in place of each missing summer-time boundary, and stores DB null for each missing per-terminal
 * camera value. GetMCameraRowValues and GetMOffLineCameraRowValues go the other way. They read a
 * camera row from the regular or the offline camera table into a CameraModel, using the same
 * mapping, and decrypt the camera password and cipher key with DBCommon.TDesToString. None of the
 * methods keeps state between calls; each touches only the row and model it is given.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.CgiLib;

#endregion

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器情報クラス
    /// </summary>
    public partial class EquipmentSetting
    {
        #region Methods

        #region ユーザー保存関連


        /// <summary>
        /// Fills every column of the given offline equipment row from the model, overwriting
        /// whatever the row held before. It only assigns columns: it neither adds the row to a
        /// table nor saves it, so the caller must do both. Both arguments must be non-null, because
        /// the first member access on either one would throw. Enum-typed model values are narrowed
        /// with byte casts because the matching columns are byte-typed.
        /// </summary>
        private void SetOffLineEquipmentRowValues(OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow eqRow, EquipmentModel equipment)
        {
            // The password is resolved before any column is written. Its result, encryptedStr, is
            // not used until EQUIPMENT_LOGIN_PASS is assigned near the end of the method.
            string encryptedStr = null;
            // Only a password with at least one character goes through StringToTDes, which returns
            // the result through its out parameter.
            if (string.IsNullOrEmpty(equipment.EquipmentLoginPass) == false)
            {
                DBCommon.StringToTDes(equipment.EquipmentLoginPass, out encryptedStr);
            }
            else
            {
                // A null or empty password skips encryption and is stored exactly as given, so
                // null stays null and "" stays "".
                encryptedStr = equipment.EquipmentLoginPass;
            }

            // The identity, catalog, version and name columns are copied straight across with no
            // conversion or validation.
            eqRow.EQUIPMENT_ID = equipment.EquipmentId;
            eqRow.CATALOG_NAME = equipment.CatalogName;
            eqRow.DISP_CATALOG_NAME = equipment.DispCatalogName;
            eqRow.VERSION_NO = equipment.VersionNo;
            eqRow.EQUIPMENT_NAME = equipment.EquipmentName;
            // EquipmentType is an enum on the model but a byte in the row, so it is narrowed here.
            // The reader of this table has to cast it back.
            eqRow.EQUIPMENT_TYPE = (byte)equipment.EquipmentType;
            // The network address and ports are copied as they are. No format or range check is
            // done here.
            eqRow.IP_ADDRESS = equipment.IPAddress;
            eqRow.HTTP_PORT_NO = equipment.HttpPortNo;
            eqRow.FTP_PORT_NO = equipment.FtpPortNo;
            eqRow.MAC_ADDRESS = equipment.MacAddress;
            eqRow.TIME_ZONE = equipment.TimeZone;
            // TimeZoneType is narrowed to byte in the same way as EquipmentType.
            eqRow.TIME_ZONE_TYPE = (byte)equipment.TimeZoneType;
            // Placeholder for a missing summer-time boundary: DateTime.MinValue.Ticks plus
            // TimeSpan.TicksPerDay gives 0 + 864,000,000,000 ticks, which is exactly one day after
            // DateTime.MinValue. The same instance is reused for all twenty boundary columns.
            DateTime dt = new DateTime(DateTime.MinValue.Ticks + TimeSpan.TicksPerDay);
            // Each of the ten on/off pairs follows the same rule: a model value that has a value
            // is copied; otherwise the placeholder is written. The summer-time columns therefore
            // never receive DB null, unlike the terminal camera columns further down. For example,
            // a null SummerOnDateTime3 stores the placeholder in SUMMER_ON_DATETIME3.
            if (equipment.SummerOnDateTime1 != null)
                eqRow.SUMMER_ON_DATETIME1 = equipment.SummerOnDateTime1.Value;
            else
                eqRow.SUMMER_ON_DATETIME1 = dt;
            // The off boundary of a pair is checked on its own, so a pair can end up with one real
            // date and one placeholder.
            if (equipment.SummerOffDateTime1 != null)
                eqRow.SUMMER_OFF_DATETIME1 = equipment.SummerOffDateTime1.Value;
            else
                eqRow.SUMMER_OFF_DATETIME1 = dt;
            if (equipment.SummerOnDateTime2 != null)
                eqRow.SUMMER_ON_DATETIME2 = equipment.SummerOnDateTime2.Value;
            else
                eqRow.SUMMER_ON_DATETIME2 = dt;
            if (equipment.SummerOffDateTime2 != null)
                eqRow.SUMMER_OFF_DATETIME2 = equipment.SummerOffDateTime2.Value;
            else
                eqRow.SUMMER_OFF_DATETIME2 = dt;
            if (equipment.SummerOnDateTime3 != null)
                eqRow.SUMMER_ON_DATETIME3 = equipment.SummerOnDateTime3.Value;
            else
                eqRow.SUMMER_ON_DATETIME3 = dt;
            if (equipment.SummerOffDateTime3 != null)
                eqRow.SUMMER_OFF_DATETIME3 = equipment.SummerOffDateTime3.Value;
            else
                eqRow.SUMMER_OFF_DATETIME3 = dt;
            // Pairs 4 to 10 repeat the same null-to-placeholder rule. Any new pair added to the
            // model would need its own block here.
            if (equipment.SummerOnDateTime4 != null)
                eqRow.SUMMER_ON_DATETIME4 = equipment.SummerOnDateTime4.Value;
            else
                eqRow.SUMMER_ON_DATETIME4 = dt;
            if (equipment.SummerOffDateTime4 != null)
                eqRow.SUMMER_OFF_DATETIME4 = equipment.SummerOffDateTime4.Value;
            else
                eqRow.SUMMER_OFF_DATETIME4 = dt;
            if (equipment.SummerOnDateTime5 != null)
                eqRow.SUMMER_ON_DATETIME5 = equipment.SummerOnDateTime5.Value;
            else
                eqRow.SUMMER_ON_DATETIME5 = dt;
            if (equipment.SummerOffDateTime5 != null)
                eqRow.SUMMER_OFF_DATETIME5 = equipment.SummerOffDateTime5.Value;
            else
                eqRow.SUMMER_OFF_DATETIME5 = dt;
            if (equipment.SummerOnDateTime6 != null)
                eqRow.SUMMER_ON_DATETIME6 = equipment.SummerOnDateTime6.Value;
            else
                eqRow.SUMMER_ON_DATETIME6 = dt;
            if (equipment.SummerOffDateTime6 != null)
                eqRow.SUMMER_OFF_DATETIME6 = equipment.SummerOffDateTime6.Value;
            else
                eqRow.SUMMER_OFF_DATETIME6 = dt;
            if (equipment.SummerOnDateTime7 != null)
                eqRow.SUMMER_ON_DATETIME7 = equipment.SummerOnDateTime7.Value;
            else
                eqRow.SUMMER_ON_DATETIME7 = dt;
            if (equipment.SummerOffDateTime7 != null)
                eqRow.SUMMER_OFF_DATETIME7 = equipment.SummerOffDateTime7.Value;
            else
                eqRow.SUMMER_OFF_DATETIME7 = dt;
            if (equipment.SummerOnDateTime8 != null)
                eqRow.SUMMER_ON_DATETIME8 = equipment.SummerOnDateTime8.Value;
            else
                eqRow.SUMMER_ON_DATETIME8 = dt;
            if (equipment.SummerOffDateTime8 != null)
                eqRow.SUMMER_OFF_DATETIME8 = equipment.SummerOffDateTime8.Value;
            else
                eqRow.SUMMER_OFF_DATETIME8 = dt;
            if (equipment.SummerOnDateTime9 != null)
                eqRow.SUMMER_ON_DATETIME9 = equipment.SummerOnDateTime9.Value;
            else
                eqRow.SUMMER_ON_DATETIME9 = dt;
            if (equipment.SummerOffDateTime9 != null)
                eqRow.SUMMER_OFF_DATETIME9 = equipment.SummerOffDateTime9.Value;
            else
                eqRow.SUMMER_OFF_DATETIME9 = dt;
            // This is the last pair written. The row is assumed to have exactly ten on/off
            // summer-time column pairs.
            if (equipment.SummerOnDateTime10 != null)
                eqRow.SUMMER_ON_DATETIME10 = equipment.SummerOnDateTime10.Value;
            else
                eqRow.SUMMER_ON_DATETIME10 = dt;
            if (equipment.SummerOffDateTime10 != null)
                eqRow.SUMMER_OFF_DATETIME10 = equipment.SummerOffDateTime10.Value;
            else
                eqRow.SUMMER_OFF_DATETIME10 = dt;
            // The HTTP, FTP and SSL flags are copied without conversion.
            eqRow.USE_HTTP_FLG = equipment.UseHttpFlag;
            eqRow.USE_FTP_FLG = equipment.UseFtpFlag;
            eqRow.SSL_FLG = equipment.SslFlag;
            // Both live resolution settings are enums narrowed to byte, like EquipmentType.
            eqRow.LIVE_RESOLUTION_SCREEN1 = (byte)equipment.LiveResolutionScreen1;
            eqRow.LIVE_RESOLUTION_SCREEN4 = (byte)equipment.LiveResolutionScreen4;
            // Terminals 1 to 32 each have a nullable camera value for the CAM1_64 column group. A
            // value that is present is copied. A missing one is written as DB null through the
            // generated Set...Null method rather than as a default value, so a reader can tell
            // "not set" apart from zero.
            if (equipment.Terminal1Camera164 != null)
            {
                eqRow.TERMINAL1_CAM1_64 = equipment.Terminal1Camera164.Value;
            }
            else
            {
                // The typed row's Set...Null method clears the column to DB null. Reading this
                // column later through its plain property without first checking Is...Null would
                // throw.
                eqRow.SetTERMINAL1_CAM1_64Null();
            }
            if (equipment.Terminal2Camera164 != null)
            {
                eqRow.TERMINAL2_CAM1_64 = equipment.Terminal2Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL2_CAM1_64Null();
            }
            if (equipment.Terminal3Camera164 != null)
            {
                eqRow.TERMINAL3_CAM1_64 = equipment.Terminal3Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL3_CAM1_64Null();
            }
            if (equipment.Terminal4Camera164 != null)
            {
                eqRow.TERMINAL4_CAM1_64 = equipment.Terminal4Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL4_CAM1_64Null();
            }
            if (equipment.Terminal5Camera164 != null)
            {
                eqRow.TERMINAL5_CAM1_64 = equipment.Terminal5Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL5_CAM1_64Null();
            }
            if (equipment.Terminal6Camera164 != null)
            {
                eqRow.TERMINAL6_CAM1_64 = equipment.Terminal6Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL6_CAM1_64Null();
            }
            if (equipment.Terminal7Camera164 != null)
            {
                eqRow.TERMINAL7_CAM1_64 = equipment.Terminal7Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL7_CAM1_64Null();
            }
            if (equipment.Terminal8Camera164 != null)
            {
                eqRow.TERMINAL8_CAM1_64 = equipment.Terminal8Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL8_CAM1_64Null();
            }
            if (equipment.Terminal9Camera164 != null)
            {
                eqRow.TERMINAL9_CAM1_64 = equipment.Terminal9Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL9_CAM1_64Null();
            }
            if (equipment.Terminal10Camera164 != null)
            {
                eqRow.TERMINAL10_CAM1_64 = equipment.Terminal10Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL10_CAM1_64Null();
            }
            if (equipment.Terminal11Camera164 != null)
            {
                eqRow.TERMINAL11_CAM1_64 = equipment.Terminal11Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL11_CAM1_64Null();
            }
            if (equipment.Terminal12Camera164 != null)
            {
                eqRow.TERMINAL12_CAM1_64 = equipment.Terminal12Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL12_CAM1_64Null();
            }
            if (equipment.Terminal13Camera164 != null)
            {
                eqRow.TERMINAL13_CAM1_64 = equipment.Terminal13Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL13_CAM1_64Null();
            }
            if (equipment.Terminal14Camera164 != null)
            {
                eqRow.TERMINAL14_CAM1_64 = equipment.Terminal14Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL14_CAM1_64Null();
            }
            if (equipment.Terminal15Camera164 != null)
            {
                eqRow.TERMINAL15_CAM1_64 = equipment.Terminal15Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL15_CAM1_64Null();
            }
            // The same value-or-null rule continues unchanged for each remaining terminal up to
            // 32.
            if (equipment.Terminal16Camera164 != null)
            {
                eqRow.TERMINAL16_CAM1_64 = equipment.Terminal16Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL16_CAM1_64Null();
            }
            if (equipment.Terminal17Camera164 != null)
            {
                eqRow.TERMINAL17_CAM1_64 = equipment.Terminal17Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL17_CAM1_64Null();
            }
            if (equipment.Terminal18Camera164 != null)
            {
                eqRow.TERMINAL18_CAM1_64 = equipment.Terminal18Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL18_CAM1_64Null();
            }
            if (equipment.Terminal19Camera164 != null)
            {
                eqRow.TERMINAL19_CAM1_64 = equipment.Terminal19Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL19_CAM1_64Null();
            }
            if (equipment.Terminal20Camera164 != null)
            {
                eqRow.TERMINAL20_CAM1_64 = equipment.Terminal20Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL20_CAM1_64Null();
            }
            if (equipment.Terminal21Camera164 != null)
            {
                eqRow.TERMINAL21_CAM1_64 = equipment.Terminal21Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL21_CAM1_64Null();
            }
            if (equipment.Terminal22Camera164 != null)
            {
                eqRow.TERMINAL22_CAM1_64 = equipment.Terminal22Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL22_CAM1_64Null();
            }
            if (equipment.Terminal23Camera164 != null)
            {
                eqRow.TERMINAL23_CAM1_64 = equipment.Terminal23Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL23_CAM1_64Null();
            }
            if (equipment.Terminal24Camera164 != null)
            {
                eqRow.TERMINAL24_CAM1_64 = equipment.Terminal24Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL24_CAM1_64Null();
            }
            if (equipment.Terminal25Camera164 != null)
            {
                eqRow.TERMINAL25_CAM1_64 = equipment.Terminal25Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL25_CAM1_64Null();
            }
            if (equipment.Terminal26Camera164 != null)
            {
                eqRow.TERMINAL26_CAM1_64 = equipment.Terminal26Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL26_CAM1_64Null();
            }
            if (equipment.Terminal27Camera164 != null)
            {
                eqRow.TERMINAL27_CAM1_64 = equipment.Terminal27Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL27_CAM1_64Null();
            }
            if (equipment.Terminal28Camera164 != null)
            {
                eqRow.TERMINAL28_CAM1_64 = equipment.Terminal28Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL28_CAM1_64Null();
            }
            if (equipment.Terminal29Camera164 != null)
            {
                eqRow.TERMINAL29_CAM1_64 = equipment.Terminal29Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL29_CAM1_64Null();
            }
            if (equipment.Terminal30Camera164 != null)
            {
                eqRow.TERMINAL30_CAM1_64 = equipment.Terminal30Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL30_CAM1_64Null();
            }
            if (equipment.Terminal31Camera164 != null)
            {
                eqRow.TERMINAL31_CAM1_64 = equipment.Terminal31Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL31_CAM1_64Null();
            }
            if (equipment.Terminal32Camera164 != null)
            {
                eqRow.TERMINAL32_CAM1_64 = equipment.Terminal32Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL32_CAM1_64Null();
            }
            // The second group, CAM65_128, covers terminals 1 to 32 again with the same rule: a
            // value is copied, and a missing one becomes DB null.
            if (equipment.Terminal1Camera65_128 != null)
            {
                eqRow.TERMINAL1_CAM65_128 = equipment.Terminal1Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL1_CAM65_128Null();
            }
            if (equipment.Terminal2Camera65_128 != null)
            {
                eqRow.TERMINAL2_CAM65_128 = equipment.Terminal2Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL2_CAM65_128Null();
            }
            if (equipment.Terminal3Camera65_128 != null)
            {
                eqRow.TERMINAL3_CAM65_128 = equipment.Terminal3Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL3_CAM65_128Null();
            }
            if (equipment.Terminal4Camera65_128 != null)
            {
                eqRow.TERMINAL4_CAM65_128 = equipment.Terminal4Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL4_CAM65_128Null();
            }
            if (equipment.Terminal5Camera65_128 != null)
            {
                eqRow.TERMINAL5_CAM65_128 = equipment.Terminal5Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL5_CAM65_128Null();
            }
            if (equipment.Terminal6Camera65_128 != null)
            {
                eqRow.TERMINAL6_CAM65_128 = equipment.Terminal6Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL6_CAM65_128Null();
            }
            if (equipment.Terminal7Camera65_128 != null)
            {
                eqRow.TERMINAL7_CAM65_128 = equipment.Terminal7Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL7_CAM65_128Null();
            }
            if (equipment.Terminal8Camera65_128 != null)
            {
                eqRow.TERMINAL8_CAM65_128 = equipment.Terminal8Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL8_CAM65_128Null();
            }
            if (equipment.Terminal9Camera65_128 != null)
            {
                eqRow.TERMINAL9_CAM65_128 = equipment.Terminal9Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL9_CAM65_128Null();
            }
            if (equipment.Terminal10Camera65_128 != null)
            {
                eqRow.TERMINAL10_CAM65_128 = equipment.Terminal10Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL10_CAM65_128Null();
            }
            if (equipment.Terminal11Camera65_128 != null)
            {
                eqRow.TERMINAL11_CAM65_128 = equipment.Terminal11Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL11_CAM65_128Null();
            }
            if (equipment.Terminal12Camera65_128 != null)
            {
                eqRow.TERMINAL12_CAM65_128 = equipment.Terminal12Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL12_CAM65_128Null();
            }
            if (equipment.Terminal13Camera65_128 != null)
            {
                eqRow.TERMINAL13_CAM65_128 = equipment.Terminal13Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL13_CAM65_128Null();
            }
            if (equipment.Terminal14Camera65_128 != null)
            {
                eqRow.TERMINAL14_CAM65_128 = equipment.Terminal14Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL14_CAM65_128Null();
            }
            if (equipment.Terminal15Camera65_128 != null)
            {
                eqRow.TERMINAL15_CAM65_128 = equipment.Terminal15Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL15_CAM65_128Null();
            }
            if (equipment.Terminal16Camera65_128 != null)
            {
                // Terminals 16 onward in the CAM65_128 group repeat the same pattern. Each one is
                // checked on its own, so any mix of set and null terminals is stored as given.
                eqRow.TERMINAL16_CAM65_128 = equipment.Terminal16Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL16_CAM65_128Null();
            }
            if (equipment.Terminal17Camera65_128 != null)
            {
                eqRow.TERMINAL17_CAM65_128 = equipment.Terminal17Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL17_CAM65_128Null();
            }
            if (equipment.Terminal18Camera65_128 != null)
            {
                eqRow.TERMINAL18_CAM65_128 = equipment.Terminal18Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL18_CAM65_128Null();
            }
            if (equipment.Terminal19Camera65_128 != null)
            {
                eqRow.TERMINAL19_CAM65_128 = equipment.Terminal19Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL19_CAM65_128Null();
            }
            if (equipment.Terminal20Camera65_128 != null)
            {
                eqRow.TERMINAL20_CAM65_128 = equipment.Terminal20Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL20_CAM65_128Null();
            }
            if (equipment.Terminal21Camera65_128 != null)
            {
                eqRow.TERMINAL21_CAM65_128 = equipment.Terminal21Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL21_CAM65_128Null();
            }
            if (equipment.Terminal22Camera65_128 != null)
            {
                eqRow.TERMINAL22_CAM65_128 = equipment.Terminal22Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL22_CAM65_128Null();
            }
            if (equipment.Terminal23Camera65_128 != null)
            {
                eqRow.TERMINAL23_CAM65_128 = equipment.Terminal23Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL23_CAM65_128Null();
            }
            if (equipment.Terminal24Camera65_128 != null)
            {
                eqRow.TERMINAL24_CAM65_128 = equipment.Terminal24Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL24_CAM65_128Null();
            }
            if (equipment.Terminal25Camera65_128 != null)
            {
                eqRow.TERMINAL25_CAM65_128 = equipment.Terminal25Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL25_CAM65_128Null();
            }
            if (equipment.Terminal26Camera65_128 != null)
            {
                eqRow.TERMINAL26_CAM65_128 = equipment.Terminal26Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL26_CAM65_128Null();
            }
            if (equipment.Terminal27Camera65_128 != null)
            {
                eqRow.TERMINAL27_CAM65_128 = equipment.Terminal27Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL27_CAM65_128Null();
            }
            if (equipment.Terminal28Camera65_128 != null)
            {
                eqRow.TERMINAL28_CAM65_128 = equipment.Terminal28Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL28_CAM65_128Null();
            }
            if (equipment.Terminal29Camera65_128 != null)
            {
                eqRow.TERMINAL29_CAM65_128 = equipment.Terminal29Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL29_CAM65_128Null();
            }
            if (equipment.Terminal30Camera65_128 != null)
            {
                eqRow.TERMINAL30_CAM65_128 = equipment.Terminal30Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL30_CAM65_128Null();
            }
            if (equipment.Terminal31Camera65_128 != null)
            {
                eqRow.TERMINAL31_CAM65_128 = equipment.Terminal31Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL31_CAM65_128Null();
            }
            if (equipment.Terminal32Camera65_128 != null)
            {
                eqRow.TERMINAL32_CAM65_128 = equipment.Terminal32Camera65_128.Value;
            }
            else
            {
                // This is the last terminal column. Past this point every per-terminal column
                // holds either the model's value or DB null.
                eqRow.SetTERMINAL32_CAM65_128Null();
            }
            // The login ID is stored in plain form. Only the password is run through encryption.
            eqRow.EQUIPMENT_LOGIN_ID = equipment.EquipmentLoginId;
            // This is the encrypted text for a non-empty password, or the original null or empty
            // value.
            eqRow.EQUIPMENT_LOGIN_PASS = encryptedStr;
            // AutoTracking and, a few lines down, Authentication are enums narrowed to byte. The
            // camera readers below cast AUTHENTICATION back to HttpConnection.AuthenticationType.
            eqRow.AUTO_TRACKING = (byte)equipment.AutoTracking;
            // Stream mode, time zone area, time sync and failover mode are copied without
            // conversion.
            eqRow.FOUR_STREAM_MODE = equipment.FourStreamMode;
            eqRow.TIME_ZONE_AREA = equipment.TimeZoneArea;
            eqRow.TIME_SYNC = equipment.TimeSync;
            eqRow.FAILOVER_MODE = equipment.FailoverMode;
            eqRow.AUTHENTICATION = (byte)equipment.Authentication;
            // BASE_CATALOG_NAME is the last column written; nothing in the method reads the row
            // back.
            eqRow.BASE_CATALOG_NAME = equipment.BaseCatalogName;
        }

        /// <summary>
        /// Fills the given CameraModel from a camera row of EquipmentSettingDataSet, the
        /// non-offline table, overwriting the model's properties. It mirrors
        /// GetMOffLineCameraRowValues line for line, so a column added to one usually needs adding
        /// to the other. Both arguments must be non-null.
        /// </summary>
        private void GetMCameraRowValues(EquipmentSettingDataSet.T_MCAMERARow cmRow, CameraModel camera)
        {
            // Decryption failures do not stop the load. descDecryption ends up holding either the
            // decrypted password or, as a fallback, the stored text.
            string descDecryption = null;
            try
            {
                // TDesToString returns its plain text through the out parameter.
                DBCommon.TDesToString(cmRow.CAMERA_LOG_PASS, out descDecryption);
            }
            catch
            {
                // The bare catch handles any exception from decryption. The raw column value is
                // then used as the password, so a value that was stored unencrypted still loads as
                // readable text.
                descDecryption = cmRow.CAMERA_LOG_PASS;
            }

            // The cipher key is handled the same way as the password: decryption is tried first,
            // and the stored text is kept if it throws.
            string descCipherKey = null;
            try
            {
                DBCommon.TDesToString(cmRow.CIPHER_KEY, out descCipherKey);
            }
            catch
            {
                descCipherKey = cmRow.CIPHER_KEY;
            }
            // The remaining columns are copied straight to same-named model properties. These
            // typed accessors throw if their column holds DB null, so the method relies on them
            // being populated.
            camera.CameraId = cmRow.CAMERA_ID;
            camera.CameraName = cmRow.CAMERA_NAME;
            camera.ChannelId = cmRow.CHANNEL_ID;
            camera.EquipmentId = cmRow.EQUIPMENT_ID;
            camera.CatalogName = cmRow.CATALOG_NAME;
            camera.DispCatalogName = cmRow.DISP_CATALOG_NAME;
            camera.EncChannelId = cmRow.ENC_CHANNEL_ID;
            camera.VersionNo = cmRow.VERSION_NO;
            camera.CameraLogId = cmRow.CAMERA_LOG_ID;
            // The password comes from the decryption step above, not directly from the row.
            camera.CameraLogPass = descDecryption;
            camera.IPAddress = cmRow.IP_ADDRESS;
            camera.HttpPortNo = cmRow.HTTP_PORT_NO;
            camera.FtpPortNo = cmRow.FTP_PORT_NO;
            camera.GetTarget = cmRow.GET_TARGET;
            camera.PanTiltType = cmRow.PAN_TILT_TYPE;
            camera.TimeZone = cmRow.TIME_ZONE;
            camera.ResolutionType = cmRow.RESOLUTION_TYPE;
            camera.FrameRate = cmRow.FRAME_RATE;
            camera.CompressType = cmRow.COMPRESS_TYPE;
            // The audio settings are copied as stored; AudionInterval is the model's property name
            // as it stands.
            camera.AudioBitrate = cmRow.AUDIO_BIT_RATE;
            camera.AudionInterval = cmRow.AUDIO_INTERVAL;
            camera.StreamType = cmRow.STREAM_TYPE;
            camera.InternetModeType = cmRow.INTERNET_MODE_TYPE;
            camera.Ssl = cmRow.SSL;
            camera.Cipher = cmRow.CIPHER;
            // The cipher key, like the password, takes the decrypted or fallback value.
            camera.CipherKey = descCipherKey;
            camera.AutoTracking = cmRow.AUTO_TRACKING;
            camera.FourStreamMode = cmRow.FOUR_STREAM_MODE;
            // FOUR_STREAM_CHANNEL_NAME is the one column checked for DB null first, because its
            // typed getter would throw on null. A null column becomes an empty string, so the
            // model never holds null here.
            camera.FourStreamChName = cmRow.IsFOUR_STREAM_CHANNEL_NAMENull() ? string.Empty : cmRow.FOUR_STREAM_CHANNEL_NAME;
            // Mikami and the PCMOR values are copied unchanged.
            camera.Mikami = cmRow.MIKAMI;
            camera.PCMOREnableFlag = cmRow.PCMOR_ENABLE_FLG;
            camera.PCMORInitialLearn = cmRow.PCMOR_INITIAL_LEARN;
            camera.PCMORNormalLearn = cmRow.PCMOR_NORMAL_LEARN;
            camera.AllocID = cmRow.ALLOC_ID;
            // The stored byte is cast back to the enum. This undoes the byte narrowing applied
            // when rows are written, as in SetOffLineEquipmentRowValues.
            camera.Authentication = (HttpConnection.AuthenticationType)cmRow.AUTHENTICATION;
            camera.BaseCatalogName = cmRow.BASE_CATALOG_NAME;
            camera.AIPrivacyGuard = cmRow.AI_PRIVACY_GUARD;
            // AI_PRIVACY_GUARD_CH is the last column read; the model then holds the complete
            // camera settings from this row.
            camera.AIPrivacyGuardCh = cmRow.AI_PRIVACY_GUARD_CH;
        }

        /// <summary>
        /// Offline counterpart of GetMCameraRowValues. It reads a T_MOFFLINE_CAMERA row with
        /// exactly the same mapping, decryption and fallbacks, so regular and offline cameras load
        /// into identical CameraModel shapes.
        /// </summary>
        private void GetMOffLineCameraRowValues(OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow cmRow, CameraModel camera)
        {
            // The password is decrypted with TDesToString, and the raw stored text is kept if
            // decryption throws.
            string descDecryption = null;
            try
            {
                DBCommon.TDesToString(cmRow.CAMERA_LOG_PASS, out descDecryption);
            }
            catch
            {
                descDecryption = cmRow.CAMERA_LOG_PASS;
            }

            // The cipher key uses the same decrypt-or-keep-raw rule as the password.
            string descCipherKey = null;
            try
            {
                DBCommon.TDesToString(cmRow.CIPHER_KEY, out descCipherKey);
            }
            catch
            {
                descCipherKey = cmRow.CIPHER_KEY;
            }
            // The direct column-to-property copies match the regular camera reader one to one.
            camera.CameraId = cmRow.CAMERA_ID;
            camera.CameraName = cmRow.CAMERA_NAME;
            camera.ChannelId = cmRow.CHANNEL_ID;
            camera.EquipmentId = cmRow.EQUIPMENT_ID;
            camera.CatalogName = cmRow.CATALOG_NAME;
            camera.DispCatalogName = cmRow.DISP_CATALOG_NAME;
            camera.EncChannelId = cmRow.ENC_CHANNEL_ID;
            camera.VersionNo = cmRow.VERSION_NO;
            camera.CameraLogId = cmRow.CAMERA_LOG_ID;
            camera.CameraLogPass = descDecryption;
            camera.IPAddress = cmRow.IP_ADDRESS;
            camera.HttpPortNo = cmRow.HTTP_PORT_NO;
            camera.FtpPortNo = cmRow.FTP_PORT_NO;
            camera.GetTarget = cmRow.GET_TARGET;
            camera.PanTiltType = cmRow.PAN_TILT_TYPE;
            camera.TimeZone = cmRow.TIME_ZONE;
            camera.ResolutionType = cmRow.RESOLUTION_TYPE;
            camera.FrameRate = cmRow.FRAME_RATE;
            camera.CompressType = cmRow.COMPRESS_TYPE;
            camera.AudioBitrate = cmRow.AUDIO_BIT_RATE;
            camera.AudionInterval = cmRow.AUDIO_INTERVAL;
            camera.StreamType = cmRow.STREAM_TYPE;
            camera.InternetModeType = cmRow.INTERNET_MODE_TYPE;
            camera.Ssl = cmRow.SSL;
            camera.Cipher = cmRow.CIPHER;
            camera.CipherKey = descCipherKey;
            camera.AutoTracking = cmRow.AUTO_TRACKING;
            camera.FourStreamMode = cmRow.FOUR_STREAM_MODE;
            // As in the regular reader, a null channel name becomes an empty string instead of
            // throwing.
            camera.FourStreamChName = cmRow.IsFOUR_STREAM_CHANNEL_NAMENull() ? string.Empty : cmRow.FOUR_STREAM_CHANNEL_NAME;
            camera.Mikami = cmRow.MIKAMI;
            camera.PCMOREnableFlag = cmRow.PCMOR_ENABLE_FLG;
            camera.PCMORInitialLearn = cmRow.PCMOR_INITIAL_LEARN;
            camera.PCMORNormalLearn = cmRow.PCMOR_NORMAL_LEARN;
            camera.AllocID = cmRow.ALLOC_ID;
            // AUTHENTICATION is cast from its stored byte back to
            // HttpConnection.AuthenticationType.
            camera.Authentication = (HttpConnection.AuthenticationType)cmRow.AUTHENTICATION;
            camera.BaseCatalogName = cmRow.BASE_CATALOG_NAME;
            camera.AIPrivacyGuard = cmRow.AI_PRIVACY_GUARD;
            // This is the final assignment. The model has nothing further to do with the row after
            // it.
            camera.AIPrivacyGuardCh = cmRow.AI_PRIVACY_GUARD_CH;
        }

        #endregion

        #endregion
    }
}
