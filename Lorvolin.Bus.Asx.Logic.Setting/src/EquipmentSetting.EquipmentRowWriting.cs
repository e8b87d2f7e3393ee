/*
 * Copies one in-memory equipment model into a T_MEQUIPMENT row of EquipmentSettingDataSet, column
 * by column. The method fills the given row in place and returns nothing, and it neither creates,
 * adds nor saves the row; that is left to whoever passes the row in. The login password goes
 * through DBCommon.StringToTDes first, and the plain text is used when that call returns false.
 * Optional values take one of two routes. The twenty summer on/off date-times get a fixed
 * placeholder one day after DateTime.MinValue, while the sixty-four terminal camera values become
 * DBNull. Several model values are cast to byte to fit the byte-typed columns.
 */
using System;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class EquipmentSetting
    {
        /// <summary>
        /// Overwrites every T_MEQUIPMENT column except INS_DATETIME and UPD_DATETIME, so the same
        /// call works for a freshly created detached row and for one already in the table. Neither
        /// argument is checked for null. A null equipment throws NullReferenceException at the
        /// password check, before any column changes. A null eqRow throws at the first column
        /// write. No BeginEdit/CancelEdit wraps the assignments, so an exception from any later
        /// setter leaves the columns before it already changed.
        /// </summary>
        private void SetMEquipmentRowValues(EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow, EquipmentModel equipment)
        {
            // パスワードを暗号化
            string NewPass = null;
            // StringToTDes is called only for a non-empty password. Null and the empty string go
            // through the else branch untouched. Both branches assign NewPass, so its final value
            // always comes from this block and never from the initial null.
            if (!String.IsNullOrEmpty(equipment.EquipmentLoginPass))
            {
                // StringToTDes reports success through its bool result and returns the converted
                // text through the out argument. On a false result the out value is thrown away
                // and the original text is used. EQUIPMENT_LOGIN_PASS can therefore hold either
                // converted or unconverted text, and no column in the row records which one it is.
                if (!DBCommon.StringToTDes(equipment.EquipmentLoginPass, out NewPass))
                {
                    //パスワードが35文字以上の場合、暗号化しない。
                    NewPass = equipment.EquipmentLoginPass;
                }
            }
            else
            {
                // Reached only for null or empty input. Copying the value as is keeps the model's
                // null-versus-empty distinction instead of turning one into the other.
                NewPass = equipment.EquipmentLoginPass;
            }

            // EQUIPMENT_ID is the table's primary key. When eqRow already belongs to T_MEQUIPMENT,
            // changing it to an id another row holds raises a ConstraintException here. For a
            // detached row the clash appears only when the row is added to the table.
            eqRow.EQUIPMENT_ID = equipment.EquipmentId;
            eqRow.CATALOG_NAME = equipment.CatalogName;
            // Catalog names and the version number are plain string copies with no trimming or
            // length check, so they reach the row exactly as the model holds them.
            eqRow.DISP_CATALOG_NAME = equipment.DispCatalogName;
            eqRow.VERSION_NO = equipment.VersionNo;
            eqRow.EQUIPMENT_NAME = equipment.EquipmentName;
            // Explicit byte cast into a byte column. In C#'s default unchecked context a value
            // above 255 keeps only its low eight bits, so 257 would be stored as 1. A negative
            // value also wraps: -1 becomes 255.
            eqRow.EQUIPMENT_TYPE = (byte)equipment.EquipmentType;
            eqRow.IP_ADDRESS = equipment.IPAddress;
            // Port numbers go straight into int columns with no range check, so 0, a negative
            // value or anything above 65535 is accepted and stored as given.
            eqRow.HTTP_PORT_NO = equipment.HttpPortNo;
            eqRow.FTP_PORT_NO = equipment.FtpPortNo;
            eqRow.MAC_ADDRESS = equipment.MacAddress;
            // TIME_ZONE is an int column and receives the model's value unchanged.
            eqRow.TIME_ZONE = equipment.TimeZone;
            // Narrowed to byte with the same low-eight-bit wrap as EQUIPMENT_TYPE.
            eqRow.TIME_ZONE_TYPE = (byte)equipment.TimeZoneType;
            // One day as a TimeSpan, which is 864,000,000,000 ticks. Added to DateTime.MinValue it
            // gives the placeholder written into every summer column whose model value is unset.
            // The addition moves forward from the smallest representable DateTime, so it cannot
            // fall out of range.
            var tsMD = new TimeSpan(1,  0, 0, 0); //MD => Millennium day
            // Ten numbered on/off pairs follow, and each value is handled the same way. A value
            // that HasValue is copied exactly; otherwise the placeholder is written. For example,
            // if SummerOnDateTime1 is unset and SummerOffDateTime1 is set, the row ends with the
            // placeholder in SUMMER_ON_DATETIME1 and the real value in SUMMER_OFF_DATETIME1. The
            // two columns of a pair are never checked against each other, nor is one pair checked
            // against the next.
            if (equipment.SummerOnDateTime1.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME1 = equipment.SummerOnDateTime1.Value;
            }
            else
            {
                // A placeholder is written here rather than DBNull. After this method runs,
                // IsSUMMER_ON_DATETIME1Null and its nineteen siblings therefore return false.
                // Comparing with DateTime.MinValue plus one day is the only way to tell, from the
                // row alone, that the model had no value. A model value that happens to equal the
                // placeholder cannot be told apart from an unset one.
                eqRow.SUMMER_ON_DATETIME1 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime1.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME1 = equipment.SummerOffDateTime1.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME1 = DateTime.MinValue + tsMD;
            }
            // Pairs 2 to 10 repeat pair 1 line for line. A new pair would need its model
            // properties, a new entry in the table's name and type arrays, and another two blocks
            // here. Without that last step its columns stay DBNull on new rows, or keep old values
            // on loaded rows.
            if (equipment.SummerOnDateTime2.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME2 = equipment.SummerOnDateTime2.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME2 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime2.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME2 = equipment.SummerOffDateTime2.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME2 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime3.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME3 = equipment.SummerOnDateTime3.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME3 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime3.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME3 = equipment.SummerOffDateTime3.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME3 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime4.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME4 = equipment.SummerOnDateTime4.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME4 = DateTime.MinValue + tsMD;
            }
            // Pair 4 off value; like every summer column, its setter takes a non-nullable
            // DateTime, which is why the nullable model value is unwrapped with .Value first.
            if (equipment.SummerOffDateTime4.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME4 = equipment.SummerOffDateTime4.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME4 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime5.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME5 = equipment.SummerOnDateTime5.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME5 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime5.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME5 = equipment.SummerOffDateTime5.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME5 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime6.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME6 = equipment.SummerOnDateTime6.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME6 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime6.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME6 = equipment.SummerOffDateTime6.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME6 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime7.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME7 = equipment.SummerOnDateTime7.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME7 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime7.HasValue)
            { 
                eqRow.SUMMER_OFF_DATETIME7 = equipment.SummerOffDateTime7.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME7 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime8.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME8 = equipment.SummerOnDateTime8.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME8 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime8.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME8 = equipment.SummerOffDateTime8.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME8 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime9.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME9 = equipment.SummerOnDateTime9.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME9 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime9.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME9 = equipment.SummerOffDateTime9.Value;
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME9 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOnDateTime10.HasValue)
            {
                eqRow.SUMMER_ON_DATETIME10 = equipment.SummerOnDateTime10.Value;
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME10 = DateTime.MinValue + tsMD;
            }
            if (equipment.SummerOffDateTime10.HasValue)
            {
                eqRow.SUMMER_OFF_DATETIME10 = equipment.SummerOffDateTime10.Value;
            }
            else
            {
                // Last summer column. Ten pairs are the fixed limit of the row type, which has no
                // SUMMER_ON_DATETIME11 or SUMMER_OFF_DATETIME11.
                eqRow.SUMMER_OFF_DATETIME10 = DateTime.MinValue + tsMD;
            }
            // The three flags are bool in the model and bool in the row, so they are copied with
            // no conversion.
            eqRow.USE_HTTP_FLG = equipment.UseHttpFlag;
            eqRow.USE_FTP_FLG = equipment.UseFtpFlag;
            eqRow.SSL_FLG = equipment.SslFlag;
            // Both live resolution settings are cast to byte, with the same low-eight-bit wrap for
            // values above 255 as EQUIPMENT_TYPE.
            eqRow.LIVE_RESOLUTION_SCREEN1 = (byte)equipment.LiveResolutionScreen1;
            eqRow.LIVE_RESOLUTION_SCREEN4 = (byte)equipment.LiveResolutionScreen4;

            //端子１から端子３２までの２端子加算のカメラ1 ~ 64
            if(equipment.Terminal1Camera164.HasValue)
            {
                // Unlike the summer date-times, each terminal value is nullable in the model and
                // nullable in the row. A present value is stored as a long, and an absent one
                // becomes DBNull through the typed Set...Null helper. This pattern runs for
                // terminals 1 to 32 here and again for the second range below, sixty-four columns
                // in all.
                eqRow.TERMINAL1_CAM1_64 = equipment.Terminal1Camera164.Value;
            }
            else
            {
                // Writing DBNull makes IsTERMINAL1_CAM1_64Null return true. Reading the
                // TERMINAL1_CAM1_64 property afterwards throws InvalidCastException, because
                // DBNull cannot be unboxed to long.
                eqRow.SetTERMINAL1_CAM1_64Null();
            }

            if (equipment.Terminal2Camera164.HasValue)
            {
                eqRow.TERMINAL2_CAM1_64 = equipment.Terminal2Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL2_CAM1_64Null();
            }

            if (equipment.Terminal3Camera164.HasValue)
            {
                eqRow.TERMINAL3_CAM1_64 = equipment.Terminal3Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL3_CAM1_64Null();
            }

            if (equipment.Terminal4Camera164.HasValue)
            {
                eqRow.TERMINAL4_CAM1_64 = equipment.Terminal4Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL4_CAM1_64Null();
            }

            if (equipment.Terminal5Camera164.HasValue)
            {
                eqRow.TERMINAL5_CAM1_64 = equipment.Terminal5Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL5_CAM1_64Null();
            }

            if (equipment.Terminal6Camera164.HasValue)
            {
                eqRow.TERMINAL6_CAM1_64 = equipment.Terminal6Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL6_CAM1_64Null();
            }

            if (equipment.Terminal7Camera164.HasValue)
            {
                eqRow.TERMINAL7_CAM1_64 = equipment.Terminal7Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL7_CAM1_64Null();
            }

            if (equipment.Terminal8Camera164.HasValue)
            {
                eqRow.TERMINAL8_CAM1_64 = equipment.Terminal8Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL8_CAM1_64Null();
            }

            if (equipment.Terminal9Camera164.HasValue)
            {
                eqRow.TERMINAL9_CAM1_64 = equipment.Terminal9Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL9_CAM1_64Null();
            }

            if (equipment.Terminal10Camera164.HasValue)
            {
                eqRow.TERMINAL10_CAM1_64 = equipment.Terminal10Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL10_CAM1_64Null();
            }

            if (equipment.Terminal11Camera164.HasValue)
            {
                eqRow.TERMINAL11_CAM1_64 = equipment.Terminal11Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL11_CAM1_64Null();
            }

            if (equipment.Terminal12Camera164.HasValue)
            {
                eqRow.TERMINAL12_CAM1_64 = equipment.Terminal12Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL12_CAM1_64Null();
            }

            if (equipment.Terminal13Camera164.HasValue)
            {
                eqRow.TERMINAL13_CAM1_64 = equipment.Terminal13Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL13_CAM1_64Null();
            }

            if (equipment.Terminal14Camera164.HasValue)
            {
                eqRow.TERMINAL14_CAM1_64 = equipment.Terminal14Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL14_CAM1_64Null();
            }

            if (equipment.Terminal15Camera164.HasValue)
            {
                eqRow.TERMINAL15_CAM1_64 = equipment.Terminal15Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL15_CAM1_64Null();
            }

            if (equipment.Terminal16Camera164.HasValue)
            {
                eqRow.TERMINAL16_CAM1_64 = equipment.Terminal16Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL16_CAM1_64Null();
            }

            if (equipment.Terminal17Camera164.HasValue)
            {
                eqRow.TERMINAL17_CAM1_64 = equipment.Terminal17Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL17_CAM1_64Null();
            }

            if (equipment.Terminal18Camera164.HasValue)
            {
                eqRow.TERMINAL18_CAM1_64 = equipment.Terminal18Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL18_CAM1_64Null();
            }

            if (equipment.Terminal19Camera164.HasValue)
            {
                eqRow.TERMINAL19_CAM1_64 = equipment.Terminal19Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL19_CAM1_64Null();
            }

            if (equipment.Terminal20Camera164.HasValue)
            {
                eqRow.TERMINAL20_CAM1_64 = equipment.Terminal20Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL20_CAM1_64Null();
            }

            if (equipment.Terminal21Camera164.HasValue)
            {
                eqRow.TERMINAL21_CAM1_64 = equipment.Terminal21Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL21_CAM1_64Null();
            }

            if (equipment.Terminal22Camera164.HasValue)
            {
                eqRow.TERMINAL22_CAM1_64 = equipment.Terminal22Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL22_CAM1_64Null();
            }

            if (equipment.Terminal23Camera164.HasValue)
            {
                eqRow.TERMINAL23_CAM1_64 = equipment.Terminal23Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL23_CAM1_64Null();
            }

            if (equipment.Terminal24Camera164.HasValue)
            {
                eqRow.TERMINAL24_CAM1_64 = equipment.Terminal24Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL24_CAM1_64Null();
            }

            if (equipment.Terminal25Camera164.HasValue)
            {
                eqRow.TERMINAL25_CAM1_64 = equipment.Terminal25Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL25_CAM1_64Null();
            }

            if (equipment.Terminal26Camera164.HasValue)
            {
                eqRow.TERMINAL26_CAM1_64 = equipment.Terminal26Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL26_CAM1_64Null();
            }

            if (equipment.Terminal27Camera164.HasValue)
            {
                eqRow.TERMINAL27_CAM1_64 = equipment.Terminal27Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL27_CAM1_64Null();
            }

            if (equipment.Terminal28Camera164.HasValue)
            {
                eqRow.TERMINAL28_CAM1_64 = equipment.Terminal28Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL28_CAM1_64Null();
            }

            if (equipment.Terminal29Camera164.HasValue)
            {
                eqRow.TERMINAL29_CAM1_64 = equipment.Terminal29Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL29_CAM1_64Null();
            }

            if (equipment.Terminal30Camera164.HasValue)
            {
                eqRow.TERMINAL30_CAM1_64 = equipment.Terminal30Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL30_CAM1_64Null();
            }

            if (equipment.Terminal31Camera164.HasValue)
            {
                eqRow.TERMINAL31_CAM1_64 = equipment.Terminal31Camera164.Value;
            }
            else
            {
                eqRow.SetTERMINAL31_CAM1_64Null();
            }

            if (equipment.Terminal32Camera164.HasValue)
            {
                eqRow.TERMINAL32_CAM1_64 = equipment.Terminal32Camera164.Value;
            }
            else
            {
                // Terminal 32 ends the first range; the row type has no TERMINAL33 column.
                eqRow.SetTERMINAL32_CAM1_64Null();
            }

            //端子１から端子３２までの２端子加算のカメラ65 ~ 128
            if(equipment.Terminal1Camera65_128.HasValue)
            {
                // Second range for the same 32 terminals, with the same present-or-DBNull rule.
                // The two ranges are written independently, so a terminal can have a value in one
                // range and DBNull in the other.
                eqRow.TERMINAL1_CAM65_128 = equipment.Terminal1Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL1_CAM65_128Null();
            }

            if (equipment.Terminal2Camera65_128.HasValue)
            {
                eqRow.TERMINAL2_CAM65_128 = equipment.Terminal2Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL2_CAM65_128Null();
            }

            if (equipment.Terminal3Camera65_128.HasValue)
            {
                eqRow.TERMINAL3_CAM65_128 = equipment.Terminal3Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL3_CAM65_128Null();
            }

            if (equipment.Terminal4Camera65_128.HasValue)
            {
                eqRow.TERMINAL4_CAM65_128 = equipment.Terminal4Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL4_CAM65_128Null();
            }

            if (equipment.Terminal5Camera65_128.HasValue)
            {
                eqRow.TERMINAL5_CAM65_128 = equipment.Terminal5Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL5_CAM65_128Null();
            }

            if (equipment.Terminal6Camera65_128.HasValue)
            {
                eqRow.TERMINAL6_CAM65_128 = equipment.Terminal6Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL6_CAM65_128Null();
            }

            if (equipment.Terminal7Camera65_128.HasValue)
            {
                eqRow.TERMINAL7_CAM65_128 = equipment.Terminal7Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL7_CAM65_128Null();
            }

            if (equipment.Terminal8Camera65_128.HasValue)
            {
                eqRow.TERMINAL8_CAM65_128 = equipment.Terminal8Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL8_CAM65_128Null();
            }

            if (equipment.Terminal9Camera65_128.HasValue)
            {
                eqRow.TERMINAL9_CAM65_128 = equipment.Terminal9Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL9_CAM65_128Null();
            }

            if (equipment.Terminal10Camera65_128.HasValue)
            {
                eqRow.TERMINAL10_CAM65_128 = equipment.Terminal10Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL10_CAM65_128Null();
            }

            if (equipment.Terminal11Camera65_128.HasValue)
            {
                eqRow.TERMINAL11_CAM65_128 = equipment.Terminal11Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL11_CAM65_128Null();
            }

            if (equipment.Terminal12Camera65_128.HasValue)
            {
                eqRow.TERMINAL12_CAM65_128 = equipment.Terminal12Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL12_CAM65_128Null();
            }

            if (equipment.Terminal13Camera65_128.HasValue)
            {
                eqRow.TERMINAL13_CAM65_128 = equipment.Terminal13Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL13_CAM65_128Null();
            }

            if (equipment.Terminal14Camera65_128.HasValue)
            {
                eqRow.TERMINAL14_CAM65_128 = equipment.Terminal14Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL14_CAM65_128Null();
            }

            if (equipment.Terminal15Camera65_128.HasValue)
            {
                eqRow.TERMINAL15_CAM65_128 = equipment.Terminal15Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL15_CAM65_128Null();
            }

            if (equipment.Terminal16Camera65_128.HasValue)
            {
                eqRow.TERMINAL16_CAM65_128 = equipment.Terminal16Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL16_CAM65_128Null();
            }

            if (equipment.Terminal17Camera65_128.HasValue)
            {
                eqRow.TERMINAL17_CAM65_128 = equipment.Terminal17Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL17_CAM65_128Null();
            }

            if (equipment.Terminal18Camera65_128.HasValue)
            {
                eqRow.TERMINAL18_CAM65_128 = equipment.Terminal18Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL18_CAM65_128Null();
            }

            if (equipment.Terminal19Camera65_128.HasValue)
            {
                eqRow.TERMINAL19_CAM65_128 = equipment.Terminal19Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL19_CAM65_128Null();
            }

            if (equipment.Terminal20Camera65_128.HasValue)
            {
                eqRow.TERMINAL20_CAM65_128 = equipment.Terminal20Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL20_CAM65_128Null();
            }

            if (equipment.Terminal21Camera65_128.HasValue)
            {
                eqRow.TERMINAL21_CAM65_128 = equipment.Terminal21Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL21_CAM65_128Null();
            }

            if (equipment.Terminal22Camera65_128.HasValue)
            {
                eqRow.TERMINAL22_CAM65_128 = equipment.Terminal22Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL22_CAM65_128Null();
            }

            if (equipment.Terminal23Camera65_128.HasValue)
            {
                eqRow.TERMINAL23_CAM65_128 = equipment.Terminal23Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL23_CAM65_128Null();
            }

            if (equipment.Terminal24Camera65_128.HasValue)
            {
                eqRow.TERMINAL24_CAM65_128 = equipment.Terminal24Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL24_CAM65_128Null();
            }

            if (equipment.Terminal25Camera65_128.HasValue)
            {
                eqRow.TERMINAL25_CAM65_128 = equipment.Terminal25Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL25_CAM65_128Null();
            }

            if (equipment.Terminal26Camera65_128.HasValue)
            {
                eqRow.TERMINAL26_CAM65_128 = equipment.Terminal26Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL26_CAM65_128Null();
            }

            if (equipment.Terminal27Camera65_128.HasValue)
            {
                eqRow.TERMINAL27_CAM65_128 = equipment.Terminal27Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL27_CAM65_128Null();
            }

            if (equipment.Terminal28Camera65_128.HasValue)
            {
                eqRow.TERMINAL28_CAM65_128 = equipment.Terminal28Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL28_CAM65_128Null();
            }

            if (equipment.Terminal29Camera65_128.HasValue)
            {
                eqRow.TERMINAL29_CAM65_128 = equipment.Terminal29Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL29_CAM65_128Null();
            }

            if (equipment.Terminal30Camera65_128.HasValue)
            {
                eqRow.TERMINAL30_CAM65_128 = equipment.Terminal30Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL30_CAM65_128Null();
            }

            if (equipment.Terminal31Camera65_128.HasValue)
            {
                eqRow.TERMINAL31_CAM65_128 = equipment.Terminal31Camera65_128.Value;
            }
            else
            {
                eqRow.SetTERMINAL31_CAM65_128Null();
            }

            if (equipment.Terminal32Camera65_128.HasValue)
            {
                eqRow.TERMINAL32_CAM65_128 = equipment.Terminal32Camera65_128.Value;
            }
            else
            {
                // Last of the sixty-four terminal columns.
                eqRow.SetTERMINAL32_CAM65_128Null();
            }

            //端子１から端子３２までの２端子加算のカメラ65 ~ 128 ここまで

            eqRow.EQUIPMENT_LOGIN_ID = equipment.EquipmentLoginId;
            // NewPass was settled before any column was written. If StringToTDes throws, the
            // method leaves before touching the row, so the row is never half updated by the
            // password step.
            eqRow.EQUIPMENT_LOGIN_PASS = NewPass;
            // AutoTracking is narrowed to the byte column with the usual unchecked wrap.
            eqRow.AUTO_TRACKING = (byte)equipment.AutoTracking;
            // FOUR_STREAM_MODE and FAILOVER_MODE are int columns and take the model values without
            // conversion or range check.
            eqRow.FOUR_STREAM_MODE = equipment.FourStreamMode;
            eqRow.TIME_ZONE_AREA = equipment.TimeZoneArea;
            // TIME_SYNC is a bool column copied directly.
            eqRow.TIME_SYNC = equipment.TimeSync;
            eqRow.FAILOVER_MODE = equipment.FailoverMode;
            // Authentication is converted to int first and then narrowed to byte. Each step
            // follows the normal unchecked C# conversion, so an int value of 256 would be stored
            // as 0.
            eqRow.AUTHENTICATION = (byte)(int)equipment.Authentication;
            // Last assignment. INS_DATETIME and UPD_DATETIME are also T_MEQUIPMENT columns but are
            // left as they were, so a new row keeps DBNull in them until something else sets them.
            eqRow.BASE_CATALOG_NAME = equipment.BaseCatalogName;     // 元となったCatalog.xmlのモデル番号
        }
    }
}
