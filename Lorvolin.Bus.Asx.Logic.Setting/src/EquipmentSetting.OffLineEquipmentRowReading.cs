/*
 * Copies one stored offline-equipment row into an EquipmentModel, as part of the partial
 * EquipmentSetting class. The stored login password is resolved first, through
 * DBCommon.TDesToString with a fallback to the stored text, so that step never stops the copy.
 * After that, each column is written onto the matching model property in one straight pass.
 * Nullable columns pass through an Is…Null check and become C# nulls, some numeric columns are
 * narrowed to int, and the authentication column becomes an enum value. The method returns nothing
 * and writes only into the model object the caller passes in.
 */
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器の設定状態管理クラス
    /// </summary>
    public partial class EquipmentSetting
    {
        /// <summary>
        /// Fills the caller's equipment object in place from eqRow and creates nothing new, so
        /// properties not listed here keep whatever values the model already held. Both arguments
        /// are dereferenced without a check, so both must be non-null. If a direct column read or a
        /// cast throws partway through, the properties before that point are already overwritten
        /// and the ones after keep their old values.
        /// </summary>
        private void GetMOffLineEquipmentRowValues(OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow eqRow, EquipmentModel equipment)
        {
            // Holds the password until every other property is copied, and is assigned to
            // EquipmentLoginPass only near the end.
            string eLoginPass = null;
            // Any exception from the conversion is caught and dropped, so a stored value that
            // cannot be converted does not stop the model from loading. In that case the model
            // receives the stored text unchanged, and later code cannot tell which of the two
            // forms it got.
            try
            {
                // 接続時認証用パスワードを復号
                DBCommon.TDesToString(eqRow.EQUIPMENT_LOGIN_PASS, out eLoginPass);
            }
            catch
            {
                // 復号に失敗した場合はDBの値をそのまま使用
                eLoginPass = eqRow.EQUIPMENT_LOGIN_PASS;
            }

            // DBのデータをSession[機器リスト]の要素にセットしていく
            equipment.EquipmentId = eqRow.EQUIPMENT_ID;
            // From here, string and flag columns are read straight from the row with no Is…Null
            // check, unlike the summer-time and terminal columns below, so the row must carry
            // values in these columns.
            equipment.CatalogName = eqRow.CATALOG_NAME;
            equipment.DispCatalogName = eqRow.DISP_CATALOG_NAME;
            equipment.VersionNo = eqRow.VERSION_NO;
            equipment.EquipmentName = eqRow.EQUIPMENT_NAME;
            // The explicit cast narrows the column value to the model's int property, so the
            // stored number must fit in an int. The same rule applies to TimeZoneType,
            // LiveResolutionScreen1, LiveResolutionScreen4 and AutoTracking.
            equipment.EquipmentType = (int)eqRow.EQUIPMENT_TYPE;
            equipment.IPAddress = eqRow.IP_ADDRESS;
            equipment.HttpPortNo = eqRow.HTTP_PORT_NO;
            equipment.FtpPortNo = eqRow.FTP_PORT_NO;
            equipment.MacAddress = eqRow.MAC_ADDRESS;
            equipment.TimeZone = eqRow.TIME_ZONE;
            equipment.TimeZoneType = (int)eqRow.TIME_ZONE_TYPE;
            // The ten summer-time slots are read as on/off pairs, giving twenty nullable columns
            // in all. Each column is tested with its own Is…Null method before the value is read,
            // so an empty slot becomes a null DateTime? rather than a stored date. The (DateTime?)
            // cast gives both branches of the conditional the same type. Without it, the
            // expression would not compile against the null branch.
            equipment.SummerOnDateTime1 = (eqRow.IsSUMMER_ON_DATETIME1Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME1);
            equipment.SummerOffDateTime1 = (eqRow.IsSUMMER_OFF_DATETIME1Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME1);
            equipment.SummerOnDateTime2 = (eqRow.IsSUMMER_ON_DATETIME2Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME2);
            equipment.SummerOffDateTime2 = (eqRow.IsSUMMER_OFF_DATETIME2Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME2);
            equipment.SummerOnDateTime3 = (eqRow.IsSUMMER_ON_DATETIME3Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME3);
            equipment.SummerOffDateTime3 = (eqRow.IsSUMMER_OFF_DATETIME3Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME3);
            equipment.SummerOnDateTime4 = (eqRow.IsSUMMER_ON_DATETIME4Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME4);
            equipment.SummerOffDateTime4 = (eqRow.IsSUMMER_OFF_DATETIME4Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME4);
            equipment.SummerOnDateTime5 = (eqRow.IsSUMMER_ON_DATETIME5Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME5);
            equipment.SummerOffDateTime5 = (eqRow.IsSUMMER_OFF_DATETIME5Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME5);
            equipment.SummerOnDateTime6 = (eqRow.IsSUMMER_ON_DATETIME6Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME6);
            equipment.SummerOffDateTime6 = (eqRow.IsSUMMER_OFF_DATETIME6Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME6);
            equipment.SummerOnDateTime7 = (eqRow.IsSUMMER_ON_DATETIME7Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME7);
            equipment.SummerOffDateTime7 = (eqRow.IsSUMMER_OFF_DATETIME7Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME7);
            equipment.SummerOnDateTime8 = (eqRow.IsSUMMER_ON_DATETIME8Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME8);
            equipment.SummerOffDateTime8 = (eqRow.IsSUMMER_OFF_DATETIME8Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME8);
            equipment.SummerOnDateTime9 = (eqRow.IsSUMMER_ON_DATETIME9Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME9);
            equipment.SummerOffDateTime9 = (eqRow.IsSUMMER_OFF_DATETIME9Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME9);
            // The tenth pair is the last one read, and the model receives exactly slots 1 through
            // 10. A slot added to the row would need its own pair of lines here to reach the
            // model.
            equipment.SummerOnDateTime10 = (eqRow.IsSUMMER_ON_DATETIME10Null() ? null : (DateTime?)eqRow.SUMMER_ON_DATETIME10);
            equipment.SummerOffDateTime10 = (eqRow.IsSUMMER_OFF_DATETIME10Null() ? null : (DateTime?)eqRow.SUMMER_OFF_DATETIME10);
            // The HTTP, FTP and SSL flags are copied as stored, with no conversion. Any meaning
            // given to them is applied by the code that reads the model later.
            equipment.UseHttpFlag = eqRow.USE_HTTP_FLG;
            equipment.UseFtpFlag = eqRow.USE_FTP_FLG;
            equipment.SslFlag = eqRow.SSL_FLG;
            // Only the one-screen and four-screen live resolution settings are read from the row,
            // and both go through the int cast described above.
            equipment.LiveResolutionScreen1 = (int)eqRow.LIVE_RESOLUTION_SCREEN1;
            equipment.LiveResolutionScreen4 = (int)eqRow.LIVE_RESOLUTION_SCREEN4;
            // Each of the 32 terminals has a nullable long for this first column group. A column
            // missing in the database becomes null rather than zero, so callers can tell "not set"
            // apart from a stored 0.
            equipment.Terminal1Camera164 = (eqRow.IsTERMINAL1_CAM1_64Null() ? null : (long?)eqRow.TERMINAL1_CAM1_64);
            equipment.Terminal2Camera164 = (eqRow.IsTERMINAL2_CAM1_64Null() ? null : (long?)eqRow.TERMINAL2_CAM1_64);
            equipment.Terminal3Camera164 = (eqRow.IsTERMINAL3_CAM1_64Null() ? null : (long?)eqRow.TERMINAL3_CAM1_64);
            equipment.Terminal4Camera164 = (eqRow.IsTERMINAL4_CAM1_64Null() ? null : (long?)eqRow.TERMINAL4_CAM1_64);
            equipment.Terminal5Camera164 = (eqRow.IsTERMINAL5_CAM1_64Null() ? null : (long?)eqRow.TERMINAL5_CAM1_64);
            equipment.Terminal6Camera164 = (eqRow.IsTERMINAL6_CAM1_64Null() ? null : (long?)eqRow.TERMINAL6_CAM1_64);
            equipment.Terminal7Camera164 = (eqRow.IsTERMINAL7_CAM1_64Null() ? null : (long?)eqRow.TERMINAL7_CAM1_64);
            equipment.Terminal8Camera164 = (eqRow.IsTERMINAL8_CAM1_64Null() ? null : (long?)eqRow.TERMINAL8_CAM1_64);
            equipment.Terminal9Camera164 = (eqRow.IsTERMINAL9_CAM1_64Null() ? null : (long?)eqRow.TERMINAL9_CAM1_64);
            equipment.Terminal10Camera164 = (eqRow.IsTERMINAL10_CAM1_64Null() ? null : (long?)eqRow.TERMINAL10_CAM1_64);
            equipment.Terminal11Camera164 = (eqRow.IsTERMINAL11_CAM1_64Null() ? null : (long?)eqRow.TERMINAL11_CAM1_64);
            equipment.Terminal12Camera164 = (eqRow.IsTERMINAL12_CAM1_64Null() ? null : (long?)eqRow.TERMINAL12_CAM1_64);
            equipment.Terminal13Camera164 = (eqRow.IsTERMINAL13_CAM1_64Null() ? null : (long?)eqRow.TERMINAL13_CAM1_64);
            equipment.Terminal14Camera164 = (eqRow.IsTERMINAL14_CAM1_64Null() ? null : (long?)eqRow.TERMINAL14_CAM1_64);
            equipment.Terminal15Camera164 = (eqRow.IsTERMINAL15_CAM1_64Null() ? null : (long?)eqRow.TERMINAL15_CAM1_64);
            equipment.Terminal16Camera164 = (eqRow.IsTERMINAL16_CAM1_64Null() ? null : (long?)eqRow.TERMINAL16_CAM1_64);
            equipment.Terminal17Camera164 = (eqRow.IsTERMINAL17_CAM1_64Null() ? null : (long?)eqRow.TERMINAL17_CAM1_64);
            equipment.Terminal18Camera164 = (eqRow.IsTERMINAL18_CAM1_64Null() ? null : (long?)eqRow.TERMINAL18_CAM1_64);
            equipment.Terminal19Camera164 = (eqRow.IsTERMINAL19_CAM1_64Null() ? null : (long?)eqRow.TERMINAL19_CAM1_64);
            equipment.Terminal20Camera164 = (eqRow.IsTERMINAL20_CAM1_64Null() ? null : (long?)eqRow.TERMINAL20_CAM1_64);
            equipment.Terminal21Camera164 = (eqRow.IsTERMINAL21_CAM1_64Null() ? null : (long?)eqRow.TERMINAL21_CAM1_64);
            equipment.Terminal22Camera164 = (eqRow.IsTERMINAL22_CAM1_64Null() ? null : (long?)eqRow.TERMINAL22_CAM1_64);
            equipment.Terminal23Camera164 = (eqRow.IsTERMINAL23_CAM1_64Null() ? null : (long?)eqRow.TERMINAL23_CAM1_64);
            equipment.Terminal24Camera164 = (eqRow.IsTERMINAL24_CAM1_64Null() ? null : (long?)eqRow.TERMINAL24_CAM1_64);
            equipment.Terminal25Camera164 = (eqRow.IsTERMINAL25_CAM1_64Null() ? null : (long?)eqRow.TERMINAL25_CAM1_64);
            equipment.Terminal26Camera164 = (eqRow.IsTERMINAL26_CAM1_64Null() ? null : (long?)eqRow.TERMINAL26_CAM1_64);
            equipment.Terminal27Camera164 = (eqRow.IsTERMINAL27_CAM1_64Null() ? null : (long?)eqRow.TERMINAL27_CAM1_64);
            equipment.Terminal28Camera164 = (eqRow.IsTERMINAL28_CAM1_64Null() ? null : (long?)eqRow.TERMINAL28_CAM1_64);
            equipment.Terminal29Camera164 = (eqRow.IsTERMINAL29_CAM1_64Null() ? null : (long?)eqRow.TERMINAL29_CAM1_64);
            equipment.Terminal30Camera164 = (eqRow.IsTERMINAL30_CAM1_64Null() ? null : (long?)eqRow.TERMINAL30_CAM1_64);
            equipment.Terminal31Camera164 = (eqRow.IsTERMINAL31_CAM1_64Null() ? null : (long?)eqRow.TERMINAL31_CAM1_64);
            equipment.Terminal32Camera164 = (eqRow.IsTERMINAL32_CAM1_64Null() ? null : (long?)eqRow.TERMINAL32_CAM1_64);
            // This is the second column group for the same 32 terminals, using the same
            // null-to-null rule, which makes 64 terminal assignments in total. Both groups must
            // stay in step per terminal number: terminal N's pair is read from TERMINALN_CAM1_64
            // and TERMINALN_CAM65_128.
            equipment.Terminal1Camera65_128 = (eqRow.IsTERMINAL1_CAM65_128Null() ? null : (long?)eqRow.TERMINAL1_CAM65_128);
            equipment.Terminal2Camera65_128 = (eqRow.IsTERMINAL2_CAM65_128Null() ? null : (long?)eqRow.TERMINAL2_CAM65_128);
            equipment.Terminal3Camera65_128 = (eqRow.IsTERMINAL3_CAM65_128Null() ? null : (long?)eqRow.TERMINAL3_CAM65_128);
            equipment.Terminal4Camera65_128 = (eqRow.IsTERMINAL4_CAM65_128Null() ? null : (long?)eqRow.TERMINAL4_CAM65_128);
            equipment.Terminal5Camera65_128 = (eqRow.IsTERMINAL5_CAM65_128Null() ? null : (long?)eqRow.TERMINAL5_CAM65_128);
            equipment.Terminal6Camera65_128 = (eqRow.IsTERMINAL6_CAM65_128Null() ? null : (long?)eqRow.TERMINAL6_CAM65_128);
            equipment.Terminal7Camera65_128 = (eqRow.IsTERMINAL7_CAM65_128Null() ? null : (long?)eqRow.TERMINAL7_CAM65_128);
            equipment.Terminal8Camera65_128 = (eqRow.IsTERMINAL8_CAM65_128Null() ? null : (long?)eqRow.TERMINAL8_CAM65_128);
            equipment.Terminal9Camera65_128 = (eqRow.IsTERMINAL9_CAM65_128Null() ? null : (long?)eqRow.TERMINAL9_CAM65_128);
            equipment.Terminal10Camera65_128 = (eqRow.IsTERMINAL10_CAM65_128Null() ? null : (long?)eqRow.TERMINAL10_CAM65_128);
            equipment.Terminal11Camera65_128 = (eqRow.IsTERMINAL11_CAM65_128Null() ? null : (long?)eqRow.TERMINAL11_CAM65_128);
            equipment.Terminal12Camera65_128 = (eqRow.IsTERMINAL12_CAM65_128Null() ? null : (long?)eqRow.TERMINAL12_CAM65_128);
            equipment.Terminal13Camera65_128 = (eqRow.IsTERMINAL13_CAM65_128Null() ? null : (long?)eqRow.TERMINAL13_CAM65_128);
            equipment.Terminal14Camera65_128 = (eqRow.IsTERMINAL14_CAM65_128Null() ? null : (long?)eqRow.TERMINAL14_CAM65_128);
            equipment.Terminal15Camera65_128 = (eqRow.IsTERMINAL15_CAM65_128Null() ? null : (long?)eqRow.TERMINAL15_CAM65_128);
            equipment.Terminal16Camera65_128 = (eqRow.IsTERMINAL16_CAM65_128Null() ? null : (long?)eqRow.TERMINAL16_CAM65_128);
            equipment.Terminal17Camera65_128 = (eqRow.IsTERMINAL17_CAM65_128Null() ? null : (long?)eqRow.TERMINAL17_CAM65_128);
            equipment.Terminal18Camera65_128 = (eqRow.IsTERMINAL18_CAM65_128Null() ? null : (long?)eqRow.TERMINAL18_CAM65_128);
            equipment.Terminal19Camera65_128 = (eqRow.IsTERMINAL19_CAM65_128Null() ? null : (long?)eqRow.TERMINAL19_CAM65_128);
            equipment.Terminal20Camera65_128 = (eqRow.IsTERMINAL20_CAM65_128Null() ? null : (long?)eqRow.TERMINAL20_CAM65_128);
            equipment.Terminal21Camera65_128 = (eqRow.IsTERMINAL21_CAM65_128Null() ? null : (long?)eqRow.TERMINAL21_CAM65_128);
            equipment.Terminal22Camera65_128 = (eqRow.IsTERMINAL22_CAM65_128Null() ? null : (long?)eqRow.TERMINAL22_CAM65_128);
            equipment.Terminal23Camera65_128 = (eqRow.IsTERMINAL23_CAM65_128Null() ? null : (long?)eqRow.TERMINAL23_CAM65_128);
            equipment.Terminal24Camera65_128 = (eqRow.IsTERMINAL24_CAM65_128Null() ? null : (long?)eqRow.TERMINAL24_CAM65_128);
            equipment.Terminal25Camera65_128 = (eqRow.IsTERMINAL25_CAM65_128Null() ? null : (long?)eqRow.TERMINAL25_CAM65_128);
            equipment.Terminal26Camera65_128 = (eqRow.IsTERMINAL26_CAM65_128Null() ? null : (long?)eqRow.TERMINAL26_CAM65_128);
            equipment.Terminal27Camera65_128 = (eqRow.IsTERMINAL27_CAM65_128Null() ? null : (long?)eqRow.TERMINAL27_CAM65_128);
            equipment.Terminal28Camera65_128 = (eqRow.IsTERMINAL28_CAM65_128Null() ? null : (long?)eqRow.TERMINAL28_CAM65_128);
            equipment.Terminal29Camera65_128 = (eqRow.IsTERMINAL29_CAM65_128Null() ? null : (long?)eqRow.TERMINAL29_CAM65_128);
            equipment.Terminal30Camera65_128 = (eqRow.IsTERMINAL30_CAM65_128Null() ? null : (long?)eqRow.TERMINAL30_CAM65_128);
            equipment.Terminal31Camera65_128 = (eqRow.IsTERMINAL31_CAM65_128Null() ? null : (long?)eqRow.TERMINAL31_CAM65_128);
            equipment.Terminal32Camera65_128 = (eqRow.IsTERMINAL32_CAM65_128Null() ? null : (long?)eqRow.TERMINAL32_CAM65_128);
            // The login ID is copied as stored, while the password beside it comes from the
            // converted value prepared at the top. Only the password goes through that conversion.
            equipment.EquipmentLoginId = eqRow.EQUIPMENT_LOGIN_ID;
            // This holds either the converted value or, if the conversion threw, the raw stored
            // string.
            equipment.EquipmentLoginPass = eLoginPass;
            equipment.AutoTracking = (int)eqRow.AUTO_TRACKING;
            equipment.FourStreamMode = eqRow.FOUR_STREAM_MODE;
            equipment.TimeZoneArea = eqRow.TIME_ZONE_AREA;
            // TimeZoneArea, TimeSync and FailoverMode are copied without a cast, so their column
            // types already match the model properties.
            equipment.TimeSync = eqRow.TIME_SYNC;
            equipment.FailoverMode = eqRow.FAILOVER_MODE;
            // The numeric column is cast straight to the AuthenticationType enum. C# enum casts do
            // not check that the number is a defined member, so an unexpected stored value passes
            // through as an undefined enum value instead of raising an error here.
            equipment.Authentication = (FW.CgiLib.HttpConnection.AuthenticationType)eqRow.AUTHENTICATION;
            // This is the last property copied. BaseCatalogName is read separately from
            // CatalogName and DispCatalogName, and all three are taken as stored, with no link
            // between them enforced here.
            equipment.BaseCatalogName = eqRow.BASE_CATALOG_NAME;
        }
    }
}
