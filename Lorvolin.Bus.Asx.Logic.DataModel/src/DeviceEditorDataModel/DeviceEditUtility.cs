/*
 * Answers editor questions about devices from integer type codes, model IDs and
 * `dbIDs.ModelAttrib` values, and handles address and text input. IP addresses are entered as four
 * separate octet strings: the methods validate them, join them, split them and pack them into an
 * int. Each recorder model ID selects a properties object, a data-file controller and a channel
 * range. All members are static and keep no shared state, so they can be called in any order.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.CameraDbSearch;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// Every method is a pure lookup or conversion; unknown codes give false, null or -1 rather
    /// than throwing.
    /// </summary>
    public static class DeviceEditUtility
    {
        /// <summary>
        /// Returns true for the codes matched by `IsCamera`, `IsEncoder` and `IsMicrophone` (5, 3
        /// and 6), plus 0, which none of the single-type checks accept.
        /// </summary>
        public static bool IsCameraEtc(int machaType)
        {
            if (machaType == 5 ||
                machaType == 3 ||
                machaType == 6 ||
                machaType == 0)
            {
                return true;
            }
            return false;
        }
        public static bool IsCamera(int machaType)
        {
            if (machaType == 5)
            {
                return true;
            }
            return false;
        }

        public static bool IsEncoder(int machaType)
        {
            if (machaType == 3)
            {
                return true;
            }
            return false;
        }

        public static bool IsMicrophone(int machaType)
        {
            if (machaType == 6)
            {
                return true;
            }
            return false;
        }

        public static bool IsSwitch(int machaType)
        {
            if (machaType == 10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Codes 100, 101 and 102 are tested by `IsSystem`, `IsNotConnect` and `IsNoSupport`; no
        /// two of the integer checks here accept the same code.
        /// </summary>
        public static bool IsSystem(int machaType)
        {
            if (machaType == 100)
            {
                return true;
            }
            return false;
        }

        public static bool IsNotConnect(int machaType)
        {
            if (machaType == 101)
            {
                return true;
            }
            return false;
        }

        public static bool IsNoSupport(int machaType)
        {
            if (machaType == 102)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Covers the version errors; `IsNoSupportDevice` covers the connection and support errors,
        /// and the two sets do not overlap.
        /// </summary>
        public static bool IsNoSupportedVersion(dbIDs.ModelAttrib machaAttrib)
        {
            if (machaAttrib == dbIDs.ModelAttrib.ERRLOWVERSION ||
                machaAttrib == dbIDs.ModelAttrib.ERRINCOMPAT)
            {
                return true;
            }
            return false;
        }
        public static bool IsND400(int modelID)
        {
            if (modelID == 20000)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for exactly 20011, 20012 and 20013. Only 20011 also has properties and channel
        /// limits in the factory methods below.
        /// </summary>
        public static bool IsNxGroup(int modelID)
        {
            if (modelID == 20011 ||
                modelID == 20012 ||
                modelID == 20013)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for 20001 or 20002, the two IDs that share `RecPropertiesNv3V16x` and have a
        /// minimum channel count.
        /// </summary>
        public static bool IsNVGroup(int modelID)
        {
            if (modelID == 20002)
            {
                return true;
            }
            if (modelID == 20001)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for the four consecutive IDs 30001 to 30004; no factory method below handles these
        /// IDs.
        /// </summary>
        public static bool IsGXE500(int modelID)
        {
            if (modelID == 30001)
            {
                return true;
            }
            if (modelID == 30002)
            {
                return true;
            }
            if (modelID == 30003)
            {
                return true;
            }
            if (modelID == 30004)
            {
                return true;
            }
            return false;
        }

        public static bool IsNoSupportDevice(dbIDs.ModelAttrib machaAttrib)
        {
            if (machaAttrib == dbIDs.ModelAttrib.ERRNOTCONNECT ||
                machaAttrib == dbIDs.ModelAttrib.ERRNOSUPPORT)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Besides `CAMERA_360`, two error attributes also return true, so an unsupported or
        /// incompatible device counts here as well. `ERRNOSUPPORT` is also true for
        /// `IsNoSupportDevice`, and `ERRINCOMPAT` for `IsNoSupportedVersion`.
        /// </summary>
        public static bool IsOmniDirDevice(dbIDs.ModelAttrib machaAttrib)
        {
            switch (machaAttrib)
            {
                case dbIDs.ModelAttrib.CAMERA_360:                  // 360度 カメラ
                case dbIDs.ModelAttrib.ERRNOSUPPORT:
                case dbIDs.ModelAttrib.ERRINCOMPAT:                 // バージョン互換 エラー
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Turns null into an empty string; any other value, including whitespace, is returned
        /// unchanged.
        /// </summary>
        public static string GetStringNullConvert(string str)
        {
            string ret = string.Empty;
            if (str != null)
            {
                ret = str;
            }
            return ret;
        }

        /// <summary>
        /// Each box must be non-null, because `.Length` is read before any check and a null input
        /// throws `NullReferenceException`.
        /// </summary>
        public static bool CheckIPAddressInput(string txt1, string txt2, string txt3, string txt4, bool noInputOK = false)
        {
            // All four boxes empty passes only when `noInputOK` is set. Otherwise the per-box
            // checks below reject it at the first box.
            if (((txt1.Length + txt2.Length + txt3.Length + txt4.Length) == 0) && (noInputOK == true))
            {
                return true;
            }
            if (txt1.Length <= 0)
            {
                return false;
            }
            if (txt2.Length <= 0)
            {
                return false;
            }
            if (txt3.Length <= 0)
            {
                return false;
            }
            if (txt4.Length <= 0)
            {
                return false;
            }

            string strIp = string.Format("{0}.{1}.{2}.{3}", txt1, txt2, txt3, txt4);
            
            // Only a result of exactly 5 from `CheckParam.IpFormat` is accepted; any other result
            // rejects the input.
            if (CheckParam.IpFormat(strIp) != 5)
            {
                return false;
            }

            int iIp = ConvertIp.ToInt(strIp);
            // The packed value must also give 0 from `CheckParam.IpValid` with arguments 0, 0, 1,
            // or the input is rejected.
            if (CheckParam.IpValid(iIp, 0, 0, 1) != 0)
            {
                return false;
            }

            // 1.1.1.1 は不可とする.
            if (iIp == 16843009)
            {
                // 16843009 is 0x01010101, so this match holds whatever byte order
                // `ConvertIp.ToInt` uses.
                return false;
            }

            return true;
        }

        /// <summary>
        /// The inverse of `GetTextIPAddress`: the same `IpFormat` result of 5 gates the split, so
        /// the out values can be put back into four edit boxes.
        /// </summary>
        public static void SetTextIPAddress(string ipAddr, out string txt1, out string txt2, out string txt3, out string txt4)
        {
            if (CheckParam.IpFormat(ipAddr) == 5)
            {
                // The first four dot-separated pieces go to `txt1` through `txt4` in order, as
                // strings, without reformatting.
                string[] ssplit = ipAddr.Split('.');
                txt1 = ssplit[0];
                txt2 = ssplit[1];
                txt3 = ssplit[2];
                txt4 = ssplit[3];
            }
            else
            {
                // Any other format result clears all four outputs, so callers always receive
                // non-null strings.
                txt1 = string.Empty;
                txt2 = string.Empty;
                txt3 = string.Empty;
                txt4 = string.Empty;
            }
        }

        public static string GetTextIPAddress(string txt1, string txt2, string txt3, string txt4)
        {
            if ((txt1.Length + txt2.Length + txt3.Length + txt4.Length) == 0)
            {
                return string.Empty;
            }
                
            // Only the all-empty case collapses to an empty string. Partly filled boxes are joined
            // as they are: "192", "", "0", "1" gives "192..0.1".
            return string.Format("{0}.{1}.{2}.{3}", txt1, txt2, txt3, txt4);
        }
        /// <summary>
        /// Packs the octets with `strIP1` in the lowest byte and `strIP4` in the highest, which is
        /// the reverse of their text order.
        /// </summary>
        public static int ConvertIPAddress(string strIP1, string strIP2, string strIP3, string strIP4)
        {
            // Null or empty pieces count as 0. Non-numeric text still makes `Convert.ToInt32`
            // throw `FormatException`.
            if (String.IsNullOrEmpty(strIP1) == true)
            {
                strIP1 = "0";
            }
            if (String.IsNullOrEmpty(strIP2) == true)
            {
                strIP2 = "0";
            }
            if (String.IsNullOrEmpty(strIP3) == true)
            {
                strIP3 = "0";
            }
            if (String.IsNullOrEmpty(strIP4) == true)
            {
                strIP4 = "0";
            }

            int ipAddress = 0;
            // The parts are OR-ed unmasked, so a value above 255 spills into the neighbouring
            // byte. A fourth octet of 128 or more sets the sign bit and gives a negative int.
            // Example: "192","168","0","10" gives 10<<24 | 168<<8 | 192 = 167815360.
            ipAddress |= Convert.ToInt32(strIP4) << 24;
            ipAddress |= Convert.ToInt32(strIP3) << 16;
            ipAddress |= Convert.ToInt32(strIP2) << 8;
            ipAddress |= Convert.ToInt32(strIP1);

            return ipAddress;
        }

        /// <summary>
        /// Checks only that the text is non-empty and has no leading or trailing whitespace. It
        /// does not check the address format, and null input throws.
        /// </summary>
        public static bool CheckUserInput(string ipAddress)
        {
            if (ipAddress.Length <= 0)
            {
                return false;
            }
            if ((ipAddress.Length != ipAddress.Trim().Length))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires at least 4 characters with no surrounding whitespace. For example, "abc " has
        /// length 4 but trims to 3, so it is rejected.
        /// </summary>
        public static bool CheckPasswordInput(string password)
        {
            if (password.Length < 4)
            {
                return false;
            }
            if ((password.Length != password.Trim().Length))
            {
                return false;
            }
            return true;
        }

        public static string MakeDeviceTitle(string title, string modelName, string ipAddr)
        {
            // まず、デバイスタイトルを、GetStringNullConvertを使って文字列化する.
            string stitle = string.Empty;
            stitle = GetStringNullConvert(title);

            // 文字列化したデバイスタイトルの長さが0より大きい場合、
            // 文字列化したデバイスタイトルを返して、処理を終了する.
            if (stitle.Length > 0)
            {
                return stitle;
            }

            // 上記の処理で、処理が終了しなかった場合、
            // 機種名をデバイスタイトルに設定する.
            stitle = modelName;

            // A null address or one with fewer than four dot-separated parts throws here. The
            // empty catch then leaves the bare model name as the title.
            try
            {
                string[] ssplit = ipAddr.Split('.');

                // 機種名とIPアドレスの最終項を、「-」で連結する.
                stitle = string.Format("{0}-{1}", modelName, ssplit[3]);
            }
            catch(Exception)
            {

            }

            // 連結したデバイスタイトルを返す.
            return stitle;
        }

        /// <summary>
        /// Creates a properties object by reflection from the model and version pair. Unmatched
        /// pairs return null, so callers must check the result.
        /// </summary>
        public static RecProperties MakeRecProperties(int recModelID, int verID)
        {
            RecProperties recProperties = null;
            Type type = null;

            // 20000, 20001 and 20002 need `verID` 1, while 20011 ignores `verID`. 20001 and 20002
            // share one class and differ only in the channel limits set below.
            if (recModelID == 20000)
            {
                if (verID == 1)
                {
                    type = typeof(RecPropertiesNd4V53x);
                }
            }
            else if (recModelID == 20001)
            {
                if (verID == 1)
                {
                    type = typeof(RecPropertiesNv3V16x);
                }
            }
            else if (recModelID == 20002)
            {
                if (verID == 1)
                {
                    type = typeof(RecPropertiesNv3V16x);
                }
            }
            else if (recModelID == 20011)
            {
                type = typeof(RecPropertiesNx4V10x);
            }

            if (type != null)
            {
                // The type is created through `Activator.CreateInstance`, so it needs a public
                // parameterless constructor. `InitFuncs(true)` runs before any `SetValue` call.
                recProperties = (RecProperties)Activator.CreateInstance(type);
                recProperties.InitFuncs(true);

                // Keys 853 and 854 get the model's channel and face-channel limits from
                // `DeviceEditorDefine.MaxChannel`. 20000 is created but gets neither value.
                if (recModelID == 20001)
                {
                    recProperties.SetValue(853, DeviceEditorDefine.MaxChannel.NV300);
                    recProperties.SetValue(854, DeviceEditorDefine.MaxChannel.NV300Face);
                }
                else if (recModelID == 20002)
                {
                    recProperties.SetValue(853, DeviceEditorDefine.MaxChannel.NV250);
                    recProperties.SetValue(854, DeviceEditorDefine.MaxChannel.NV250Face);
                }
                else if (recModelID == 20011)
                {
                    recProperties.SetValue(853, DeviceEditorDefine.MaxChannel.NX400);
                    recProperties.SetValue(854, DeviceEditorDefine.MaxChannel.NX400Face);
                }
            }

            return recProperties;
        }

        /// <summary>
        /// Unlike `MakeRecProperties`, this has no branch for 20011 and returns null for it, as for
        /// every other pair except the three models with `verID` 1.
        /// </summary>
        public static DataFileCtrl MakeDataFileCtrl(int recModelID, int verID)
        {
            DataFileCtrl dataFileCtrl = null;

            if (recModelID == 20000)
            {
                if (verID == 1)
                {
                    dataFileCtrl = new DataFileNd4V51x();
                }
            }
            else if (recModelID == 20001)
            {
                if (verID == 1)
                {
                    dataFileCtrl = new DataFileNv30v14x();
                }
            }
            else if (recModelID == 20002)
            {
                if (verID == 1)
                {
                    dataFileCtrl = new DataFileNv25v14x();
                }
            }

            return dataFileCtrl;
        }
        /// <summary>
        /// Returns -1 for any ID other than the four recorder models listed, so callers should
        /// treat a negative result as unknown.
        /// </summary>
        public static int GetRecorderMaxChannel(int modelID)
        {
            int maxChannel = -1;

            if (modelID == 20000)
            {
                maxChannel = DeviceEditorDefine.MaxChannel.ND400;
            }
            else if (modelID == 20001)
            {
                maxChannel = DeviceEditorDefine.MaxChannel.NV300;
            }
            else if (modelID == 20002)
            {
                maxChannel = DeviceEditorDefine.MaxChannel.NV250;
            }
            else if (modelID == 20011)
            {
                maxChannel = DeviceEditorDefine.MaxChannel.NX400;
            }

            return maxChannel;
        }

        /// <summary>
        /// Only 20001 and 20002 have a minimum. 20000 and 20011, though valid for the maximum,
        /// return -1 here.
        /// </summary>
        public static int GetRecorderMinChannel(int modelID)
        {
            int minChannel = -1;

            if (modelID == 20001)
            {
                minChannel = DeviceEditorDefine.MinChannel.NV300;
            }
            else if (modelID == 20002)
            {
                minChannel = DeviceEditorDefine.MinChannel.NV250;
            }

            return minChannel;
        }

    }
}
