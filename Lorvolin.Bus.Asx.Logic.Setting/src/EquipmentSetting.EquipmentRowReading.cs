/*
 * Copies one T_MEQUIPMENT row from the typed EquipmentSettingDataSet onto a caller-supplied
 * EquipmentModel, as one piece of the partial EquipmentSetting class. The stored login password is
 * passed first through DBCommon.TDesToString, and the raw column text is kept if that call throws;
 * the result waits in a local until it is assigned near the end. Columns that allow DBNull are
 * tested with their Is...Null methods and become null on the model. Other columns are copied
 * directly, cast to int, or cast to the HttpConnection AuthenticationType enum. The method returns
 * nothing; its only output is the state it writes onto the model.
 */
using System;

using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using DBCommon = Lorvolin.Bus.Asx.Logic.AsDB.DBCommon;
using AuthenticationType = Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting {
    /// <summary>
    /// 設備設定情報Relation用クラス
    /// </summary>
    public partial class EquipmentSetting {
        /// <summary>
        /// T_MEQUIPMENTのDataRowを機器の項目に設定する処理
        /// </summary>
        /// <param name="eqRow">取得したDBの設備情報</param>
        /// <param name="equipment">結果を設定する機器設定データ</param>
        private void GetMEquipmentRowValues(EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow, EquipmentModel equipment) {
            // Holds the password value chosen by the try/catch below until it is assigned to
            // EquipmentLoginPass. It starts as null, but the try or the catch always replaces it
            // before that assignment runs.
            string wkStr = null;
            // カメラログインパスワード復号化
            try {
                 // TDesToString writes its result through the out parameter, so wkStr holds the
                 // decoded text only when the call returns normally.
                 DBCommon.TDesToString(eqRow.EQUIPMENT_LOGIN_PASS, out wkStr);
            } catch {
                // Any exception thrown while decoding is caught here, and the column text is used
                // unchanged. A value that cannot be decoded is therefore copied to the model as
                // stored, with no error raised to the caller. A null eqRow also lands here, and
                // reading the column again then throws NullReferenceException out of the method.
                wkStr = eqRow.EQUIPMENT_LOGIN_PASS;
            }
            
            // The method only assigns properties on the equipment object it is given. It neither
            // creates nor returns a model, so any property not set here keeps whatever value the
            // caller's object already had. Columns read without an Is...Null check must hold a
            // value, because a typed DataSet row accessor throws when its column is DBNull.
            equipment.EquipmentId = eqRow.EQUIPMENT_ID;
            equipment.CatalogName = eqRow.CATALOG_NAME;
            equipment.DispCatalogName = eqRow.DISP_CATALOG_NAME;
            equipment.VersionNo = eqRow.VERSION_NO;
            equipment.EquipmentName = eqRow.EQUIPMENT_NAME;
            // Numeric columns cast with (int) must hold values that fit in int. Here that means
            // EQUIPMENT_TYPE, TIME_ZONE_TYPE, the two LIVE_RESOLUTION columns and AUTO_TRACKING.
            equipment.EquipmentType = (int)eqRow.EQUIPMENT_TYPE;
            equipment.IPAddress = eqRow.IP_ADDRESS;
            equipment.HttpPortNo = eqRow.HTTP_PORT_NO;
            equipment.FtpPortNo = eqRow.FTP_PORT_NO;
            equipment.MacAddress = eqRow.MAC_ADDRESS;
            equipment.TimeZone = eqRow.TIME_ZONE;
            equipment.TimeZoneType = (int)eqRow.TIME_ZONE_TYPE;
            // The ten On/Off pairs all follow the same pattern. The Is...Null check runs before
            // the getter, so a DBNull column never reaches the accessor that would throw. For
            // example, if SUMMER_ON_DATETIME3 is DBNull, SummerOnDateTime3 becomes null rather
            // than a default DateTime, which keeps "not set" separate from a real date.
            equipment.SummerOnDateTime1 = (eqRow.IsSUMMER_ON_DATETIME1Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME1));
            equipment.SummerOffDateTime1 = (eqRow.IsSUMMER_OFF_DATETIME1Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME1));
            equipment.SummerOnDateTime2 = (eqRow.IsSUMMER_ON_DATETIME2Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME2));
            equipment.SummerOffDateTime2 = (eqRow.IsSUMMER_OFF_DATETIME2Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME2));
            equipment.SummerOnDateTime3 = (eqRow.IsSUMMER_ON_DATETIME3Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME3));
            equipment.SummerOffDateTime3 = (eqRow.IsSUMMER_OFF_DATETIME3Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME3));
            equipment.SummerOnDateTime4 = (eqRow.IsSUMMER_ON_DATETIME4Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME4));
            equipment.SummerOffDateTime4 = (eqRow.IsSUMMER_OFF_DATETIME4Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME4));
            equipment.SummerOnDateTime5 = (eqRow.IsSUMMER_ON_DATETIME5Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME5));
            equipment.SummerOffDateTime5 = (eqRow.IsSUMMER_OFF_DATETIME5Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME5));
            equipment.SummerOnDateTime6 = (eqRow.IsSUMMER_ON_DATETIME6Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME6));
            equipment.SummerOffDateTime6 = (eqRow.IsSUMMER_OFF_DATETIME6Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME6));
            equipment.SummerOnDateTime7 = (eqRow.IsSUMMER_ON_DATETIME7Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME7));
            equipment.SummerOffDateTime7 = (eqRow.IsSUMMER_OFF_DATETIME7Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME7));
            equipment.SummerOnDateTime8 = (eqRow.IsSUMMER_ON_DATETIME8Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME8));
            equipment.SummerOffDateTime8 = (eqRow.IsSUMMER_OFF_DATETIME8Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME8));
            equipment.SummerOnDateTime9 = (eqRow.IsSUMMER_ON_DATETIME9Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME9));
            equipment.SummerOffDateTime9 = (eqRow.IsSUMMER_OFF_DATETIME9Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME9));
            equipment.SummerOnDateTime10 = (eqRow.IsSUMMER_ON_DATETIME10Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_ON_DATETIME10));
            equipment.SummerOffDateTime10 = (eqRow.IsSUMMER_OFF_DATETIME10Null() ? null : new Nullable<DateTime>(eqRow.SUMMER_OFF_DATETIME10));
            // The HTTP, FTP and SSL flags are copied as their column types stand, with no
            // conversion.
            equipment.UseHttpFlag = eqRow.USE_HTTP_FLG;
            equipment.UseFtpFlag = eqRow.USE_FTP_FLG;
            equipment.SslFlag = eqRow.SSL_FLG;
            // The Screen1 and Screen4 resolution columns are narrowed to int, like EQUIPMENT_TYPE
            // above.
            equipment.LiveResolutionScreen1 = (int)eqRow.LIVE_RESOLUTION_SCREEN1;
            equipment.LiveResolutionScreen4 = (int)eqRow.LIVE_RESOLUTION_SCREEN4;
            // Terminals 1 through 32 each get one nullable long from the CAM1_64 column group. A
            // DBNull column becomes null, otherwise the value is copied as long. Adding a terminal
            // means adding a matching line in both this block and the CAM65_128 block below.
            equipment.Terminal1Camera164 = eqRow.IsTERMINAL1_CAM1_64Null() ? null : (long?)eqRow.TERMINAL1_CAM1_64;
            equipment.Terminal2Camera164 = eqRow.IsTERMINAL2_CAM1_64Null() ? null : (long?)eqRow.TERMINAL2_CAM1_64;
            equipment.Terminal3Camera164 = eqRow.IsTERMINAL3_CAM1_64Null() ? null : (long?)eqRow.TERMINAL3_CAM1_64;
            equipment.Terminal4Camera164 = eqRow.IsTERMINAL4_CAM1_64Null() ? null : (long?)eqRow.TERMINAL4_CAM1_64;
            equipment.Terminal5Camera164 = eqRow.IsTERMINAL5_CAM1_64Null() ? null : (long?)eqRow.TERMINAL5_CAM1_64;
            equipment.Terminal6Camera164 = eqRow.IsTERMINAL6_CAM1_64Null() ? null : (long?)eqRow.TERMINAL6_CAM1_64;
            equipment.Terminal7Camera164 = eqRow.IsTERMINAL7_CAM1_64Null() ? null : (long?)eqRow.TERMINAL7_CAM1_64;
            equipment.Terminal8Camera164 = eqRow.IsTERMINAL8_CAM1_64Null() ? null : (long?)eqRow.TERMINAL8_CAM1_64;
            equipment.Terminal9Camera164 = eqRow.IsTERMINAL9_CAM1_64Null() ? null : (long?)eqRow.TERMINAL9_CAM1_64;
            equipment.Terminal10Camera164 = eqRow.IsTERMINAL10_CAM1_64Null() ? null : (long?)eqRow.TERMINAL10_CAM1_64;
            equipment.Terminal11Camera164 = eqRow.IsTERMINAL11_CAM1_64Null() ? null : (long?)eqRow.TERMINAL11_CAM1_64;
            equipment.Terminal12Camera164 = eqRow.IsTERMINAL12_CAM1_64Null() ? null : (long?)eqRow.TERMINAL12_CAM1_64;
            equipment.Terminal13Camera164 = eqRow.IsTERMINAL13_CAM1_64Null() ? null : (long?)eqRow.TERMINAL13_CAM1_64;
            equipment.Terminal14Camera164 = eqRow.IsTERMINAL14_CAM1_64Null() ? null : (long?)eqRow.TERMINAL14_CAM1_64;
            equipment.Terminal15Camera164 = eqRow.IsTERMINAL15_CAM1_64Null() ? null : (long?)eqRow.TERMINAL15_CAM1_64;
            equipment.Terminal16Camera164 = eqRow.IsTERMINAL16_CAM1_64Null() ? null : (long?)eqRow.TERMINAL16_CAM1_64;
            equipment.Terminal17Camera164 = eqRow.IsTERMINAL17_CAM1_64Null() ? null : (long?)eqRow.TERMINAL17_CAM1_64;
            equipment.Terminal18Camera164 = eqRow.IsTERMINAL18_CAM1_64Null() ? null : (long?)eqRow.TERMINAL18_CAM1_64;
            equipment.Terminal19Camera164 = eqRow.IsTERMINAL19_CAM1_64Null() ? null : (long?)eqRow.TERMINAL19_CAM1_64;
            equipment.Terminal20Camera164 = eqRow.IsTERMINAL20_CAM1_64Null() ? null : (long?)eqRow.TERMINAL20_CAM1_64;
            equipment.Terminal21Camera164 = eqRow.IsTERMINAL21_CAM1_64Null() ? null : (long?)eqRow.TERMINAL21_CAM1_64;
            equipment.Terminal22Camera164 = eqRow.IsTERMINAL22_CAM1_64Null() ? null : (long?)eqRow.TERMINAL22_CAM1_64;
            equipment.Terminal23Camera164 = eqRow.IsTERMINAL23_CAM1_64Null() ? null : (long?)eqRow.TERMINAL23_CAM1_64;
            equipment.Terminal24Camera164 = eqRow.IsTERMINAL24_CAM1_64Null() ? null : (long?)eqRow.TERMINAL24_CAM1_64;
            equipment.Terminal25Camera164 = eqRow.IsTERMINAL25_CAM1_64Null() ? null : (long?)eqRow.TERMINAL25_CAM1_64;
            equipment.Terminal26Camera164 = eqRow.IsTERMINAL26_CAM1_64Null() ? null : (long?)eqRow.TERMINAL26_CAM1_64;
            equipment.Terminal27Camera164 = eqRow.IsTERMINAL27_CAM1_64Null() ? null : (long?)eqRow.TERMINAL27_CAM1_64;
            equipment.Terminal28Camera164 = eqRow.IsTERMINAL28_CAM1_64Null() ? null : (long?)eqRow.TERMINAL28_CAM1_64;
            equipment.Terminal29Camera164 = eqRow.IsTERMINAL29_CAM1_64Null() ? null : (long?)eqRow.TERMINAL29_CAM1_64;
            equipment.Terminal30Camera164 = eqRow.IsTERMINAL30_CAM1_64Null() ? null : (long?)eqRow.TERMINAL30_CAM1_64;
            equipment.Terminal31Camera164 = eqRow.IsTERMINAL31_CAM1_64Null() ? null : (long?)eqRow.TERMINAL31_CAM1_64;
            equipment.Terminal32Camera164 = eqRow.IsTERMINAL32_CAM1_64Null() ? null : (long?)eqRow.TERMINAL32_CAM1_64;
            // The second group gives each of terminals 1 through 32 another nullable long, this
            // time from the CAM65_128 columns. The null handling is the same as in the CAM1_64
            // block: DBNull becomes null, and any other value is copied as long.
            equipment.Terminal1Camera65_128 = eqRow.IsTERMINAL1_CAM65_128Null() ? null : (long?)eqRow.TERMINAL1_CAM65_128;
            equipment.Terminal2Camera65_128 = eqRow.IsTERMINAL2_CAM65_128Null() ? null : (long?)eqRow.TERMINAL2_CAM65_128;
            equipment.Terminal3Camera65_128 = eqRow.IsTERMINAL3_CAM65_128Null() ? null : (long?)eqRow.TERMINAL3_CAM65_128;
            equipment.Terminal4Camera65_128 = eqRow.IsTERMINAL4_CAM65_128Null() ? null : (long?)eqRow.TERMINAL4_CAM65_128;
            equipment.Terminal5Camera65_128 = eqRow.IsTERMINAL5_CAM65_128Null() ? null : (long?)eqRow.TERMINAL5_CAM65_128;
            equipment.Terminal6Camera65_128 = eqRow.IsTERMINAL6_CAM65_128Null() ? null : (long?)eqRow.TERMINAL6_CAM65_128;
            equipment.Terminal7Camera65_128 = eqRow.IsTERMINAL7_CAM65_128Null() ? null : (long?)eqRow.TERMINAL7_CAM65_128;
            equipment.Terminal8Camera65_128 = eqRow.IsTERMINAL8_CAM65_128Null() ? null : (long?)eqRow.TERMINAL8_CAM65_128;
            equipment.Terminal9Camera65_128 = eqRow.IsTERMINAL9_CAM65_128Null() ? null : (long?)eqRow.TERMINAL9_CAM65_128;
            equipment.Terminal10Camera65_128 = eqRow.IsTERMINAL10_CAM65_128Null() ? null : (long?)eqRow.TERMINAL10_CAM65_128;
            equipment.Terminal11Camera65_128 = eqRow.IsTERMINAL11_CAM65_128Null() ? null : (long?)eqRow.TERMINAL11_CAM65_128;
            equipment.Terminal12Camera65_128 = eqRow.IsTERMINAL12_CAM65_128Null() ? null : (long?)eqRow.TERMINAL12_CAM65_128;
            equipment.Terminal13Camera65_128 = eqRow.IsTERMINAL13_CAM65_128Null() ? null : (long?)eqRow.TERMINAL13_CAM65_128;
            equipment.Terminal14Camera65_128 = eqRow.IsTERMINAL14_CAM65_128Null() ? null : (long?)eqRow.TERMINAL14_CAM65_128;
            equipment.Terminal15Camera65_128 = eqRow.IsTERMINAL15_CAM65_128Null() ? null : (long?)eqRow.TERMINAL15_CAM65_128;
            equipment.Terminal16Camera65_128 = eqRow.IsTERMINAL16_CAM65_128Null() ? null : (long?)eqRow.TERMINAL16_CAM65_128;
            equipment.Terminal17Camera65_128 = eqRow.IsTERMINAL17_CAM65_128Null() ? null : (long?)eqRow.TERMINAL17_CAM65_128;
            equipment.Terminal18Camera65_128 = eqRow.IsTERMINAL18_CAM65_128Null() ? null : (long?)eqRow.TERMINAL18_CAM65_128;
            equipment.Terminal19Camera65_128 = eqRow.IsTERMINAL19_CAM65_128Null() ? null : (long?)eqRow.TERMINAL19_CAM65_128;
            equipment.Terminal20Camera65_128 = eqRow.IsTERMINAL20_CAM65_128Null() ? null : (long?)eqRow.TERMINAL20_CAM65_128;
            equipment.Terminal21Camera65_128 = eqRow.IsTERMINAL21_CAM65_128Null() ? null : (long?)eqRow.TERMINAL21_CAM65_128;
            equipment.Terminal22Camera65_128 = eqRow.IsTERMINAL22_CAM65_128Null() ? null : (long?)eqRow.TERMINAL22_CAM65_128;
            equipment.Terminal23Camera65_128 = eqRow.IsTERMINAL23_CAM65_128Null() ? null : (long?)eqRow.TERMINAL23_CAM65_128;
            equipment.Terminal24Camera65_128 = eqRow.IsTERMINAL24_CAM65_128Null() ? null : (long?)eqRow.TERMINAL24_CAM65_128;
            equipment.Terminal25Camera65_128 = eqRow.IsTERMINAL25_CAM65_128Null() ? null : (long?)eqRow.TERMINAL25_CAM65_128;
            equipment.Terminal26Camera65_128 = eqRow.IsTERMINAL26_CAM65_128Null() ? null : (long?)eqRow.TERMINAL26_CAM65_128;
            equipment.Terminal27Camera65_128 = eqRow.IsTERMINAL27_CAM65_128Null() ? null : (long?)eqRow.TERMINAL27_CAM65_128;
            equipment.Terminal28Camera65_128 = eqRow.IsTERMINAL28_CAM65_128Null() ? null : (long?)eqRow.TERMINAL28_CAM65_128;
            equipment.Terminal29Camera65_128 = eqRow.IsTERMINAL29_CAM65_128Null() ? null : (long?)eqRow.TERMINAL29_CAM65_128;
            equipment.Terminal30Camera65_128 = eqRow.IsTERMINAL30_CAM65_128Null() ? null : (long?)eqRow.TERMINAL30_CAM65_128;
            equipment.Terminal31Camera65_128 = eqRow.IsTERMINAL31_CAM65_128Null() ? null : (long?)eqRow.TERMINAL31_CAM65_128;
            equipment.Terminal32Camera65_128 = eqRow.IsTERMINAL32_CAM65_128Null() ? null : (long?)eqRow.TERMINAL32_CAM65_128;
            // The login ID is copied as stored; only the password goes through the decoding step
            // at the top of the method.
            equipment.EquipmentLoginId = eqRow.EQUIPMENT_LOGIN_ID;
            // Takes the value fixed at the start of the method, which is either the decoded text
            // or the raw column text if decoding threw. The decoding has to run before this line,
            // so moving the try/catch below it would assign null.
            equipment.EquipmentLoginPass = wkStr;
            equipment.AutoTracking = (int)eqRow.AUTO_TRACKING;
            // FourStreamMode, TimeZoneArea, TimeSync and FailoverMode are assigned straight from
            // their columns, unlike AutoTracking just above, which is cast to int.
            equipment.FourStreamMode = eqRow.FOUR_STREAM_MODE;
            equipment.TimeZoneArea = eqRow.TIME_ZONE_AREA;
            equipment.TimeSync = eqRow.TIME_SYNC;
            equipment.FailoverMode = eqRow.FAILOVER_MODE;
            // A C# enum cast does not check its value, so a number that matches no
            // AuthenticationType member is still stored as that raw number.
            equipment.Authentication = (AuthenticationType)eqRow.AUTHENTICATION;
            // BaseCatalogName is the last column copied. Once this line runs, every property
            // mapped by this method has been written onto equipment.
            equipment.BaseCatalogName = eqRow.BASE_CATALOG_NAME;
        }
    }
}
