using System;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 共通対象デバイス情報クラス
    /// </summary>
    public class TargetDeviceInfo : DeviceInfoBasic
    {
        #region "メンバ変数"
        /// <summary>対象デバイス状態</summary>
        private SystemAdmin.eProgressDeviceStates _DeviceState;

        /// <summary>
        /// Backing field for the ModelName override; constructors fill it either from the base
        /// class's own ModelName at construction time or from the source object.
        /// </summary>
        private string _modelName;
        #endregion
        /// <summary>フェイルオーバー状態（0:未対応）</summary>
        public int FailOverState { get; set; }

        #region "プロパティ"		
        /// <summary>デバイス進捗状態</summary>
        public SystemAdmin.eProgressDeviceStates DeviceState
        {
            get { return _DeviceState; }
            set { this._DeviceState = value; }
        }

        /// <summary>
        /// Overrides the base ModelName, so every read or write through the property, including a
        /// virtual call made from base-class code, uses _modelName rather than the base storage.
        /// </summary>
        public override string ModelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }
        #endregion
        /// <summary>コンストラクタ</summary>
        public TargetDeviceInfo(SystemAdmin.eProgressDeviceStates state, int result,
                                int deviceType, int modelNo, System.Net.IPAddress iPAddr, byte[] macAddr)
        {
            // The progress state is stored as passed, unlike the copy constructors, which always
            // reset it to Wait; SerialNo always starts empty here.
            this._DeviceState   = state;
            this.Result         = result;
            this.SerialNo       = string.Empty;
            this.DevType        = deviceType;
            this.ModelNo        = modelNo;
            // Calls the base implementation directly, so whatever the base class holds after its
            // constructor becomes the starting model name.
            this._modelName     = base.ModelName;
            this.IpAddress      = iPAddr;
            this.MacAddr        = macAddr;
        }

        /// <summary>
        /// Same as the constructor above except that no MAC address is assigned, so MacAddr keeps
        /// whatever the base class initializes it to.
        /// </summary>
        public TargetDeviceInfo(SystemAdmin.eProgressDeviceStates state, int result,
                                int deviceType, int modelNo, System.Net.IPAddress iPAddr)
        {
            this._DeviceState   = state;
            this.Result         = result;
            this.SerialNo       = string.Empty;
            this.DevType        = deviceType;
            this.ModelNo        = modelNo;
            this._modelName      = base.ModelName;
            this.IpAddress      = iPAddr;
        }
        public TargetDeviceInfo(SystemAdmin.eProgressDeviceStates state, int result,
                                int deviceType, int modelNo, int iPv4Addr, byte[] macAddr)
        {
            this._DeviceState   = state;
            this.Result         = result;
            this.SerialNo       = string.Empty;
            this.DevType        = deviceType;
            this.ModelNo        = modelNo;
            this._modelName     = base.ModelName;
            // Unpacks the integer lowest byte first, matching ConvertIp.ToInt(byte[]): 0x0100A8C0
            // gives the bytes 0xC0, 0xA8, 0x00, 0x01, which is 192.168.0.1.
            byte[] _iPAddr = { (byte)iPv4Addr, (byte)(iPv4Addr >> 8), (byte)(iPv4Addr >> 16), (byte)(iPv4Addr >> 24) };
            // A 4-byte array makes IPAddress an IPv4 address.
            this.IpAddress = new System.Net.IPAddress(_iPAddr);
            this.MacAddr        = macAddr;
        }
        public TargetDeviceInfo(TargetDeviceInfo devInf)
        {
            // A null source throws ArgumentNullException whose parameter name is the member name
            // of eErrDetails.ErrArgumentNull.
            if (null == devInf)
            {
                throw new ArgumentNullException(Enum.GetName(typeof(eErrDetails), (int)eErrDetails.ErrArgumentNull));
            }

            // The progress state is not copied: the copy always starts in Wait, while
            // FailOverState and the other fields are carried over from the source.
            _DeviceState = SystemAdmin.eProgressDeviceStates.Wait;
            _modelName = devInf.ModelName;
            this.DevType        = devInf.DevType;
            this.ModelNo        = devInf.ModelNo;
            // Assigns through the override, so this writes the same _modelName field that was set
            // just above.
            this.ModelName      = devInf.ModelName;
            this.IpAddress      = devInf.IpAddress;
            this.MacAddr        = devInf.MacAddr;
            this.HttpPort       = devInf.HttpPort;
            this.FtpPort        = devInf.FtpPort;
            this.TelnetPort     = devInf.TelnetPort;
            this.UserName       = devInf.UserName;
            this.Password       = devInf.Password;
            this.Version        = devInf.Version;
            this.SerialNo       = devInf.SerialNo;
            this.Result         = devInf.Result;
            this.Id             = devInf.Id;
            this.State          = devInf.State;
            this.RegKey         = devInf.RegKey;
            this.MprId          = devInf.MprId;
            this.Https          = devInf.Https;
            this.FailOverState  = devInf.FailOverState;
        }

        /// <summary>
        /// Builds from any DeviceInfoBasic; unlike the copy constructor above it does not copy
        /// FailOverState, which therefore stays 0.
        /// </summary>
        public TargetDeviceInfo(DeviceInfoBasic devInf)
        {
            if (null == devInf)
            {
                throw new ArgumentNullException(Enum.GetName(typeof(eErrDetails), (int)eErrDetails.ErrArgumentNull));
            }

            _DeviceState = SystemAdmin.eProgressDeviceStates.Wait;
            // This empty value is replaced a few lines below, because setting ModelName goes
            // through the override into _modelName.
            _modelName = string.Empty;
            this.DevType        = devInf.DevType;
            this.ModelNo        = devInf.ModelNo;
            this.ModelName      = devInf.ModelName;
            this.IpAddress      = devInf.IpAddress;
            this.MacAddr        = devInf.MacAddr;
            this.HttpPort       = devInf.HttpPort;
            this.FtpPort        = devInf.FtpPort;
            this.TelnetPort     = devInf.TelnetPort;
            this.UserName       = devInf.UserName;
            this.Password       = devInf.Password;
            this.Version        = devInf.Version;
            this.SerialNo       = devInf.SerialNo;
            this.Result         = devInf.Result;
            this.Id             = devInf.Id;
            this.State          = devInf.State;
            this.RegKey         = devInf.RegKey;
            this.MprId          = devInf.MprId;
            this.Https          = devInf.Https;
        }

         /// <summary>コンストラクタ</summary>
        public TargetDeviceInfo()
        {
            // Only the progress state and model name are set; every other member keeps the base
            // class's defaults.
            this._DeviceState = SystemAdmin.eProgressDeviceStates.Wait;
            this._modelName = string.Empty;
        }
    }

    /// <summary>
    ///ファームウェアバージョンアップ時の
    ///共通対象デバイス情報クラス
    /// </summary>
    public class TargetDeviceInfoVersionUp : TargetDeviceInfo
    {
        #region "メンバ変数"
        /// <summary>更新前のバージョン情報格納領域</summary>
        private string _preVersion;
        #endregion

        #region "プロパティ"
        /// <summary>更新前のバージョン情報</summary>
        public string PreVersion
        {
            get { return _preVersion; }
            set { this._preVersion = value; }
        }
        #endregion

        /// <summary>コンストラクタ</summary>
        public TargetDeviceInfoVersionUp(SystemAdmin.eProgressDeviceStates state, int result,
                                        int deviceType, int modelNo, System.Net.IPAddress iPAddr)
            : base(state, result, deviceType, modelNo, iPAddr)
        {
            // PreVersion starts empty in each constructor and changes only through its property.
            this._preVersion = string.Empty;
        }
        /// <summary>
        /// Chains to the DeviceInfoBasic constructor, so the state resets to Wait and FailOverState
        /// stays 0 even when the argument is actually a TargetDeviceInfo.
        /// </summary>
        public TargetDeviceInfoVersionUp(DeviceInfoBasic devInf) : base(devInf)
        {
            this._preVersion = string.Empty;
        }
        /// <summary>コンストラクタ</summary>
        public TargetDeviceInfoVersionUp()
        {
            // Implicitly chains to TargetDeviceInfo(), which sets the state to Wait and an empty
            // model name.
            this._preVersion = string.Empty;
        }
    }

    /// <summary>
    /// ファームウェアバージョンアップファイル情報
    /// </summary>
    public class FirmVerUpInfo
    {
        /// <summary>フルパス</summary>
        public string m_fullPath;

        /// <summary>ファイル名</summary>
        public string m_fileName;

        /// <summary>Version情報</summary>
        public string m_Version;

        /// <summary>更新情報</summary>
        public string m_update;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FirmVerUpInfo()
        {
            // All four fields start as empty strings, not null.
            m_fullPath  = string.Empty;
            m_fileName  = string.Empty;
            m_Version   = string.Empty;
            m_update    = string.Empty;
        }
    }

    /// <summary>
    /// 共通戻り値に関するクラス
    /// </summary>
    public class ReturnValue
    {
        /// <summary>
        /// エラークラスかを判定する
        /// </summary>
        /// <param name="moduleType">モジュール種類</param>
        /// <param name="nErrClassCode">発生元詳細</param>
        /// <returns>生成有無（true=エラー,false=正常）</returns>
        public static bool IsErrorClass(ModuleTypes moduleType, int nErrClassCode)
        {
            // Only module types 0 to 8 have a range; any other value returns false without
            // indexing the table.
            if (0 <= (int)moduleType && 8 >= (int)moduleType)
            {
                // Boundary table: module type n covers codes from entry n to entry n+1, so ten
                // entries serve nine types.
                int[] EndOfErrs = new int[] { 0,
                                            3000, 5000,
                                            13000, 16000,
                                            18000, 19000,
                                            25000, 28000,
                                            30001 };
                // Both ends are inclusive, so a boundary code matches two neighbouring types: type
                // 1 covers 3000 to 5000, and 5000 also matches type 2 (5000 to 13000).
                if (EndOfErrs[(int)moduleType] <= nErrClassCode && EndOfErrs[(int)moduleType + 1] >= nErrClassCode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>コンストラクタ</summary>
        private ReturnValue()
        {
        }
    }

    /// <summary>
    /// IPアドレス変換クラス
    /// </summary>
    public class ConvertIp
    {
        /// <summary>
        /// IPアドレスの文字列への変換
        /// </summary>
        /// <param name="pIP">IPアドレス文字列への変換するターゲット 4バイトのバイト配列</param>
        /// <returns>IPアドレス文字列（失敗時は空文字列）</returns>
        public unsafe static string ToString(byte* pIP)
        {
            string strRes = string.Empty;
            byte[] tmpByte = new byte[4];
            // A null pointer gives an empty string; otherwise the pointer must reference at least
            // four readable bytes, since exactly four are read with no length check.
            if (null == pIP)
            {
                return strRes;
            }

            tmpByte[0] = *pIP;
            tmpByte[1] = *(pIP + 1);
            tmpByte[2] = *(pIP + 2);
            tmpByte[3] = *(pIP + 3);

            // Delegates to the array overload, which formats a 4-byte array as dotted decimal.
            strRes = ConvertIp.ToString(tmpByte);
            return strRes;
        }

        /// <summary>
        /// IPアドレスの文字列への変換
        /// </summary>
        /// <param name="cIps">IPアドレス文字列への変換するターゲット バイト配列</param>
        /// <returns>IPアドレス文字列（失敗時は空文字列）</returns>
        public static string ToString(byte[] cIps)
        {
            int i;
            if (null == cIps)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            int arraySize = cIps.Length;
            // Only lengths 4 and 16 are formatted; any other length falls through and returns an
            // empty string, the same as null.
            switch (arraySize)
            {
                // IPv4
                case 4:
                    // Each byte prints as unsigned decimal, e.g. {192,168,0,1} gives 192.168.0.1.
                    sb.Append(string.Format("{0:d}.{1:d}.{2:d}.{3:d}",
                                            cIps[0], cIps[1], cIps[2], cIps[3]));

                    break;
                // IPv6
                case 16:
                    // IPv6 is written as eight groups of four uppercase hex digits with no zero
                    // compression, so sixteen zero bytes give
                    // 0000:0000:0000:0000:0000:0000:0000:0000, unlike the compressed text of
                    // IPAddress.ToString.
                    sb.Append(string.Format("{0:X2}{1:X2}", cIps[0], cIps[1]));
                    // Steps two bytes at a time from index 2, adding the remaining seven groups,
                    // each with a leading colon.
                    for (i = 2; i < 16; i = i + 2)
                    {
                        sb.Append(string.Format(":{0:X2}{1:X2}", cIps[i], cIps[i + 1]));
                    }
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 整数値をIPアドレス文字列へ変換
        /// </summary>
        /// <param name="nIp">整数値で表現されたIPアドレス</param>
        /// <returns>IPアドレス文字列（個別の数値はunsigned）</returns>
        public static string ToString(int nIp)
        {
            // The first octet is the lowest byte. Masking after the shift keeps each octet in 0 to
            // 255 even for negative values, where >> fills with sign bits: for an int whose top
            // byte is 0xC0, nIp >> 24 is -64 but & 0xFF yields 192; 0x0100A8C0 gives 192.168.0.1.
            return (nIp & 0xFF).ToString()
                + "." + ((nIp >> 8) & 0xFF).ToString()
                + "." + ((nIp >> 16) & 0xFF).ToString()
                + "." + ((nIp >> 24) & 0xFF).ToString();
        }

        /// <summary>
        /// IPAddress型変数から整数値に変換
        /// </summary>
        /// <param name="ip">IPアドレス（IPAddress型）</param>
        /// <returns>IPアドレス（整数値）</returns>
        public static int ToInt(System.Net.IPAddress ip)
        {
            // A null address gives 0, the same value as 0.0.0.0.
            if (null == ip) { return 0; }

            // An IPv6 address yields 16 bytes, which the array overload rejects with 0.
            return ConvertIp.ToInt(ip.GetAddressBytes());
        }

        /// <summary>
        /// IPアドレス（バイト配列表記）から整数値に変換
        /// </summary>
        /// <param name="cIps">IPアドレス（バイト配列）</param>
        /// <returns>IPアドレス（整数値）（失敗時は0を返すので、呼び出し側で0判定は必須）</returns>
        public static int ToInt(byte[] cIps)
        {
            if (null == cIps) { return 0; }
            if (4 != cIps.Length) { return 0; }

            // Byte 0 goes to the lowest 8 bits and byte 3 to the highest: {192,168,0,1} gives
            // 0x0100A8C0. A last byte of 128 or more makes the result negative.
            int nRes = Convert.ToInt32(cIps[0]);
            nRes = nRes | (Convert.ToInt32(cIps[1]) << 8);
            nRes = nRes | (Convert.ToInt32(cIps[2]) << 16);
            nRes = nRes | (Convert.ToInt32(cIps[3]) << 24);
            return nRes;
        }

        /// <summary>
        /// IPアドレス（文字列表記）から整数値に変換
        /// </summary>
        /// <param name="strIP">IPアドレス（文字列）</param>
        /// <returns>IPアドレス（整数値）</returns>
        public static int ToInt(string strIP)
        {
            // Produces the same layout as ToInt(byte[]), with the first dotted part in the lowest
            // byte.
            int nRes = 0;
            // IP文字列の空白削除
            strIP = strIP.Replace(" ", string.Empty);
            // 空白削除した結果、空の文字列なら0
            if (true == String.IsNullOrEmpty(strIP))
            {
                return nRes;
            }
            //IP文字列を'.'で区切る。（正常時は32bit/8bit(=1Byte)=4個に分かれる）
            string[] ipArray = strIP.Split('.');
            // Exactly four parts are required: "1.2.3" or "1.2.3.4.5" return 0.
            if (4 != ipArray.Length)
            {
                //IP文字列のビット数と、整数に変換した時の型のビット数(32bit)が一致しないので0で返す
                return nRes;
            }

            for (int i = 0; i < ipArray.Length; i++)
            {
                // とびとびで入力された場合は0を代入する
                if (0 >= ipArray[i].Length)
                {
                    ipArray[i] = "0";
                }
            }

            // Convert.ToInt32 throws FormatException for a part that is not a number, and nothing
            // here catches it. Each part is ORed in after shifting by 8 times its index.
            nRes = Convert.ToInt32(ipArray[0]);
            nRes = nRes | (Convert.ToInt32(ipArray[1]) << 8);
            nRes = nRes | (Convert.ToInt32(ipArray[2]) << 16);
            nRes = nRes | (Convert.ToInt32(ipArray[3]) << 24);

            return nRes;
        }

        /// <summary>
        /// IPアドレス（整数値）からバイト配列に変換
        /// </summary>
        /// <param name="nIP">IPアドレス（整数値）</param>
        /// <returns>IPアドレス（バイト配列）</returns>
        public static byte[] ToByteArray(int nIP)
        {
            // j advances 0, 8, 16, 24 together with i, and the byte cast keeps the low 8 bits, so
            // 0x0100A8C0 becomes {0xC0,0xA8,0x00,0x01}; ToInt(byte[]) reverses this.
            byte[] arrRes = new byte[4];
            for (int i = 0, j = 0; i < arrRes.Length; i++, j = j + 8)
            {
                arrRes[i] = (byte)(nIP >> j);
            }
            return arrRes;
        }

        /// <summary>
        /// IPアドレス（文字列）からバイト配列に変換
        /// </summary>
        /// <param name="strIP">IPアドレス（文字列）</param>
        /// <returns>IPアドレス（バイト配列）（失敗時はnull）</returns>
        public static byte[] ToByteArray(string strIP)
        {
            System.Net.IPAddress ipAddress = null;

            if(false == System.Net.IPAddress.TryParse(strIP, out ipAddress))
            {
                //TryParseが失敗したときは、nullを返す
                return null;
            }

            //ipAddressの結果を返す
            return ipAddress.GetAddressBytes();
        }

        /// <summary>コンストラクタ</summary>
        private ConvertIp()
        {
        }
    }

    /// <summary>
    /// MACアドレス変換クラス
    /// </summary>
    public class ConvertMAC
    {
        /// <summary>
        /// 配列要素最大数のenum
        /// </summary>
        public enum MaxSize
        {
            /// <summary>ダミー値</summary>
            Dummy = 0,
            /// <summary>MACアドレスの長さを示す</summary>
            MacLen = 6
        }

        // MACアドレスの文字列への変換
        /// <summary>
        /// MACアドレスの文字列への変換
        /// </summary>
        /// <param name="pMAC">MACアドレス文字列への変換するターゲット 6バイトのバイト配列</param>
        /// <returns>MACアドレス文字列（失敗時は空文字列）</returns>
        public unsafe static string ToString(byte* pMAC)
        {
            string strRes = string.Empty;

            // A null pointer gives an empty string; otherwise six bytes are read from the pointer
            // with no bounds check.
            if (null == pMAC)
            {
                return strRes;
            }

            int i;
            byte[] tmpByte = new byte[(int)MaxSize.MacLen];

            // Advances the local pointer itself, so the caller's pointer is not moved.
            for (i = 0; i < (int)MaxSize.MacLen; ++i, ++pMAC)
            {
                tmpByte[i] = *pMAC;
            }

            // No separator is passed, so the result is twelve hex digits, or empty when all six
            // bytes are zero.
            strRes = ToString(tmpByte, null);
            return strRes;
        }

        /// <summary>
        /// MACアドレスの配列からコロン区切りの文字列に変換する
        /// </summary>
        /// <param name="macArry">MACアドレスの配列(6Byte)</param>
        /// <param name="strSeparator">macAddressの区切りに使われる文字列</param>
        /// <returns>コロン区切りの文字列</returns>
        public static string ToString(byte[] macArry, string strSeparator)
        {
            // The caught exceptions are kept only for logging; the method never rethrows and
            // returns whatever text was built before the failure.
            Exception ex = null;
            Exception exArgOut = null;
            StringBuilder sb = new StringBuilder();
            if (null == macArry)
            {
                return string.Empty;
            }

            try
            {

                int elements = macArry.Length;

                //バイト長が0だったときは、空文字列を返す
                int nSize = 0;
                // Summing the bytes tests for all-zero content: an empty array or one holding only
                // zeros gives 0 and returns an empty string, not 000000000000. Bytes are never
                // negative, so any non-zero byte makes the sum positive.
                for (int iLoop = 0; iLoop < elements; iLoop++)
                {
                    nSize += macArry[iLoop];
                }
                if (0 >= nSize)
                {
                    return string.Empty;
                }

                // The first byte gets no separator in front; the loop works for any array length,
                // not only six.
                if (1 <= elements)
                {
                    // 先頭要素には区切りパターン付けない。
                    sb.Append(string.Format("{0:X2}", macArry[0]));
                }
                // With the separator ":" the bytes {0x00,0x1A,0x2B,0x3C,0x4D,0x5E} give
                // 00:1A:2B:3C:4D:5E; with a null or empty separator they give 001A2B3C4D5E.
                for (int i = 1; i < elements; ++i)
                {
                    if (true == String.IsNullOrEmpty(strSeparator))
                    {
                        sb.Append(string.Format("{0:X2}", macArry[i]));
                    }
                    else
                    {
                        // The s specifier has no effect on a string argument, so the separator is
                        // inserted exactly as given.
                        sb.Append(string.Format("{0:s}{1:X2}", strSeparator, macArry[i]));
                    }
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                exArgOut = e;
                // Logging happens only when the shared application log exists; either way the
                // partial text is returned.
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(exArgOut.ToString());
                }
            }
            catch (Exception e)
            {
                ex = e;
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
            }
            return sb.ToString();
        }
        // MACアドレスの配列からコロン区切りの文字列に変換する
        /// <summary>
        /// MACアドレスの配列からコロン区切りの文字列に変換する
        /// </summary>
        /// <param name="macArry">MACアドレスの配列(6Byte)</param>
        /// <returns>文字列(コロン区切り)</returns>
        public static string ToString(byte[] macArry)
        {
            // Equivalent to passing a null separator, so the hex digits are joined with nothing
            // between them.
            return ToString(macArry, null);
        }
        // MACアドレス(文字列)をバイト配列に変換
        /// <summary>
        /// MACアドレスの文字列(コロン区切り)の文字列からMACアドレスバイト配列に変換
        /// </summary>
        /// <param name="strMac">MACアドレスの文字列(コロン区切り)</param>
        /// <returns>MACアドレスのバイト配列</returns>
        public static byte[] ToByteArry(string strMac)
        {
            const byte cbLD = 55;           // 'A'は10から始まることを吸収するため。(10-55=-45)
            const byte cbUL = (byte)'0';
            const byte cbUH = (byte)'9';
            const byte cbD = 48;            // cbULの48から始まることを吸収するため。
            // The result always has six bytes; positions not parsed stay 0, so empty input gives
            // an all-zero array.
            byte[] byMacArry = new byte[(int)MaxSize.MacLen];

            // 引数のnullチェック
            if (true == String.IsNullOrEmpty(strMac))
            {
                return byMacArry;
            }
            // Uppercasing first lets lower-case hex letters pass the 'A' to 'F' test; Trim then
            // drops surrounding whitespace.
            strMac = strMac.ToUpper(System.Globalization.CultureInfo.CurrentCulture);
            strMac = strMac.Trim();

            char[] p = strMac.ToCharArray();
            // 1文字も含まれない場合
            if (0 >= p.Length)
            {
                return byMacArry;
            }

            // 無限ループ防止のため外周はByteArrayの最大長
            try
            {
                // i counts finished bytes and j the characters read. The loop ends after six
                // bytes, or earlier when p[j] runs past the string and the
                // IndexOutOfRangeException is caught below, leaving the rest zero: "1A2B" gives
                // {0x1A,0x2B,0,0,0,0}.
                for (int i = 0, j = 0; i < (int)MaxSize.MacLen; ++j)
                {
                    // Characters outside 0-9 and A-F, such as ':' or '-', only advance j, so
                    // separators between byte pairs are skipped.
                    char chTemp = p[j];

                    // 区切り文字の場合はスキップ
                    if ((('A' <= chTemp) && ('F' >= chTemp))
                     || ((cbUL <= chTemp) && (cbUH >= chTemp)))
                    {
                        // 16進数の上位桁にセットする
                        if ('A' <= chTemp)
                        {
                            // High nibble for a letter: 'A' to 'F' become 10 to 15 and are
                            // multiplied by 16, so 'A' gives 160.
                            byMacArry[i] = Convert.ToByte((chTemp - cbLD) * 16);
                        }
                        else  // 0～9の場合の処理
                        {
                            // High nibble for a digit: '0' to '9' become 0 to 9 before
                            // multiplying, so '1' gives 16.
                            byMacArry[i] = Convert.ToByte((chTemp - cbD) * 16);
                        }

                        j++;        // カウント更新
                        // The next character is always taken as the low nibble without the hex
                        // test applied to the high nibble, so both digits of a byte must be
                        // adjacent, as in "1A".
                        chTemp = p[j];

                        // 上の桁と同じ事をやって16進数の下位桁にセットする
                        if ('A' <= chTemp)
                        {
                            // Adds the low nibble: for "1A", 16 + (65 - 55) = 26 = 0x1A.
                            byMacArry[i] = (byte)(Convert.ToByte(chTemp - cbLD) + byMacArry[i]);
                        }
                        else  // 0～9の場合の処理
                        {
                            byMacArry[i] = (byte)(Convert.ToByte(chTemp - cbD) + byMacArry[i]);
                        }
                        // A byte counts as finished only after both of its digits are read.
                        i++;
                    }
                }
            }
            catch (OverflowException e)
            {
                // Convert.ToByte throws OverflowException for a value outside 0 to 255; the error
                // is logged and the bytes already parsed are kept.
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(e.ToString());
                }
            }
            catch (Exception e)
            {
                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(e.ToString());
                }
            }
            // Never null: after any caught error the partly filled six-byte array is returned.
            return byMacArry;
        }

        /// <summary>
        /// バイト配列比較関数
        /// </summary>
        /// <param name="c1">比較バイト配列１</param>
        /// <param name="c2">比較バイト配列２</param>
        /// <returns>比較結果（true=同一/fales=異なる）</returns>
        public static bool Compare(byte[] c1, byte[] c2)
        {
            // Returns false when either array is null, including when both are null.
            if (null != c1 && null != c2)
            {
                int i;
                int nCnt = c1.Length;

                // Arrays of different lengths never match; otherwise bytes are compared in order
                // and the first difference returns false.
                if (nCnt != c2.Length)
                {
                    return false;
                }

                for (i = 0; i < nCnt; i++)
                {
                    if (c1[i] != c2[i])
                    {
                        return false;
                    }
                }

                // Two empty arrays count as equal.
                return true;
            }
            return false;
        }

        /// <summary>コンストラクタ</summary>
        private ConvertMAC()
        {
        }
    }

    /// <summary>
    /// IPアドレス情報構造体
    /// </summary>
    public class InfoIpAddr
    {
        /// <summary>
        /// AcCoreに渡すIP Address情報
        /// </summary>
        public enum eMaxSize
        {
            /// <summary>ダミー値</summary>
            Dummy = 0,
            /// <summary>MACアドレスの長さを示す</summary>
            MACAddressLength = 6,
            /// <summary>IPv4 IPアドレスの長さを示す</summary>
            IPv4AddrLength = 4,
            /// <summary>IPv6 IPアドレスの長さを示す</summary>
            IPv6AddrLength = 16
        }

        #region "メンバ変数定義エリア"
        /// <summary>IPv4 IPアドレス</summary>
        private int m_nIPv4Addr;
        /// <summary>IPv4 IPアドレス：サブネット</summary>
        private int m_nSubnetIpAddr;
        /// <summary>IPv4 IPアドレス：ゲートウェイ</summary>
        private int m_nGatewayIpAddr;

        /// <summary>MACアドレス</summary>
        private byte[] m_byMacAddr;
        /// <summary>Http用ポート番号</summary>
        private int m_nHttpPortNo;
        /// <summary>IT-Bus指定のパブリック設定</summary>
        private bool m_bPublic;
        /// <summary>DHCP自動IP取得設定</summary>
        private bool m_bEnableDhcp;    // true=ENABLED
        /// <summary>AutoIP直接アドレス取得</summary>
        private bool m_bAutoIp;         // true=ENABLED
        /// <summary>NetWork Current Window Scalingの設定</summary>
        private bool m_bNetWorkModev4;  // true=ENABLED
        /// <summary>IPv6有効化フラグ</summary>
        private bool m_bEnableIPv6;     // true=ENABLED
        /// <summary>IPv6 IPアドレス</summary>
        private byte[] m_IPv6Addr;
        /// <summary>IPv6 SLAACの有効設定</summary>
        private bool m_bIPv6SetupAuto;  // true=ENABLED
        /// <summary>対象デバイス情報：機種情報＜検証ツール用＞</summary>
        private int m_nIntegrateModel;

        /// <summary>カメラバージョン</summary>
        private string m_CamVersion;

        /// <summary>ユーザ情報認証状態</summary>
        private int m_nUserAuthState;

        /// <summary>IPv4 IPアドレス 記録用PC</summary>
        private int m_nIPv4Addr_Rec_Pc;
        /// <summary>IPv4 IPアドレス：サブネット 記録用PC</summary>
        private int m_nSubnetIpAddr_Rec_Pc;
        /// <summary>ネットワーク「バス」（旧「放送網」）サーバー名でアクセスを有効にする機能　有効/無効設定値</summary>
        private int m_nDnsMode;
        #endregion

        /// <summary>IPv4 IPアドレスプロパティ</summary>
        public int IpAddr
        {
            get { return this.m_nIPv4Addr; }
            set { this.m_nIPv4Addr = value; }
        }

        /// <summary> IPv4 IPアドレス：サブネットプロパティ</summary>
        public int SubnetIpAddr
        {
            get { return this.m_nSubnetIpAddr; }
            set { this.m_nSubnetIpAddr = value; }
        }

        /// <summary> IPv4 IPアドレス：ゲートウェイプロパティ</summary>
        public int GatewayIpAddr
        {
            get { return this.m_nGatewayIpAddr; }
            set { this.m_nGatewayIpAddr = value; }
        }

        /// <summary>MACアドレスプロパティ</summary>
        public byte[] MacAddr
        {
            // Returns the stored array itself, so changing its bytes changes this object;
            // op_Assign and IsEqual need it to be non-null.
            get { return this.m_byMacAddr; }
            set { this.m_byMacAddr = value; }
        }

        /// <summary>HTTP用ポート番号プロパティ</summary>
        public int HttpPortNo
        {
            get { return this.m_nHttpPortNo; }
            set { this.m_nHttpPortNo = value; }
        }

        /// <summary>DHCP自動IP取得設定プロパティ</summary>
        public bool EnableDhcp
        {
            get { return this.m_bEnableDhcp; }
            set { this.m_bEnableDhcp = value; }
        }

        /// <summary>AutoIP直接アドレス取得プロパティ</summary>
        public bool EnableAutoIp
        {
            get { return this.m_bAutoIp; }
            set { this.m_bAutoIp = value; }
        }

        /// <summary>IT-Bus指定のパブリック設定プロパティ</summary>
        public bool EnablePublic
        {
            get { return this.m_bPublic; }
            set { this.m_bPublic = value; }
        }

        /// <summary>NetWork Current Window Scalingの設定プロパティ</summary>
        public bool EnableNetWorkModev4
        {
            get { return this.m_bNetWorkModev4; }
            set { this.m_bNetWorkModev4 = value; }
        }

        /// <summary>IPv6有効化フラグプロパティ</summary>
        public bool EnableIPv6
        {
            get { return this.m_bEnableIPv6; }
            set { this.m_bEnableIPv6 = value; }
        }

        /// <summary>IPv6 IPアドレスプロパティ</summary>
        public byte[] IPv6Address
        {
            // Returns the stored array itself; op_Assign writes into it in place rather than
            // replacing it.
            get { return this.m_IPv6Addr; }
            set { this.m_IPv6Addr = value; }
        }

        /// <summary>IPv6 SLAACの有効設定プロパティ</summary>
        public bool IPv6SetupAuto
        {
            get { return this.m_bIPv6SetupAuto; }
            set { this.m_bIPv6SetupAuto = value; }
        }

        /// <summary>IntegrateModelプロパティ</summary>
        public int IntegrateModel
        {
            get { return this.m_nIntegrateModel; }
            set { this.m_nIntegrateModel = value; }
        }

        /// <summary>カメラバージョン</summary>
        public string CamVersion
        {
            get { return this.m_CamVersion; }
            set { this.m_CamVersion = value; }
        }

        /// <summary>ユーザ情報認証状態プロパティ</summary>
        public int UserAuthState
        {
            get { return this.m_nUserAuthState; }
            set { this.m_nUserAuthState = value; }
        }

        /// <summary>IPv4 IPアドレス 記録用PC（プロパティ）</summary>
        public int IpAddr_Rec_Pc
        {
            get { return this.m_nIPv4Addr_Rec_Pc; }
            set { this.m_nIPv4Addr_Rec_Pc = value; }
        }

        /// <summary> IPv4 IPアドレス：サブネットマスク記録用PC（プロパティ）</summary>
        public int SubnetIpAddr_Rec_Pc
        {
            get { return this.m_nSubnetIpAddr_Rec_Pc; }
            set { this.m_nSubnetIpAddr_Rec_Pc = value; }
        }

        /// <summary>ネットワーク「バス」（旧「放送網」）サーバー名でアクセスを有効にする機能　有効/無効設定値方式プロパティ</summary>
        public int DnsMode
        {
            get { return m_nDnsMode; }
            set { m_nDnsMode = value; }
        }

        /// <summary>コンストラクタ</summary>
        public InfoIpAddr()
        {
            // Defaults: six zero MAC bytes, HTTP port 80 and sixteen zero IPv6 bytes; every other
            // field keeps its type default, so CamVersion starts null.
            this.m_byMacAddr  = new byte[(int)eMaxSize.MACAddressLength];
            this.m_nHttpPortNo = 80;
            this.m_IPv6Addr    = new byte[(int)eMaxSize.IPv6AddrLength];
        }

        public InfoIpAddr(InfoIpAddr ipInfo)
        {
            // A null source throws ArgumentNullException named after eErrDetails.ErrArgumentNull,
            // like the TargetDeviceInfo copy constructors.
            if (null == ipInfo)
            {
                throw new ArgumentNullException(Enum.GetName(typeof(eErrDetails), (int)eErrDetails.ErrArgumentNull));
            }

            this.m_nIPv4Addr = ipInfo.m_nIPv4Addr;
            this.m_nSubnetIpAddr = ipInfo.m_nSubnetIpAddr;
            this.m_nGatewayIpAddr = ipInfo.m_nGatewayIpAddr;

            // The MAC and IPv6 arrays are cloned, so the copy and the source no longer share byte
            // storage; a null array stays null.
            byte[] tmpByteMac = ipInfo.m_byMacAddr;
            if (null == tmpByteMac)
            {
                this.m_byMacAddr = null;
            }
            else
            {
                byte[] tmpB = tmpByteMac;
                this.m_byMacAddr = (byte[])tmpB.Clone();
            }

            this.m_nHttpPortNo = ipInfo.m_nHttpPortNo;
            this.m_bEnableDhcp = ipInfo.m_bEnableDhcp;
            this.m_bAutoIp = ipInfo.m_bAutoIp;
            this.m_bPublic = ipInfo.m_bPublic;
            this.m_bNetWorkModev4 = ipInfo.m_bNetWorkModev4;
            this.m_bEnableIPv6 = ipInfo.m_bEnableIPv6;

            byte[] tmpByteIPv6 = ipInfo.m_IPv6Addr;
            if (null == tmpByteIPv6)
            {
                this.m_IPv6Addr = null;
            }
            else
            {
                this.m_IPv6Addr = (byte[])tmpByteIPv6.Clone();
            }
            this.m_bIPv6SetupAuto = ipInfo.m_bIPv6SetupAuto;
            this.m_nIntegrateModel = ipInfo.m_nIntegrateModel;
            // Strings cannot be changed, so copying the reference is enough for CamVersion.
            this.m_CamVersion = ipInfo.m_CamVersion;
            this.m_nUserAuthState = ipInfo.m_nUserAuthState;
            this.m_nIPv4Addr_Rec_Pc = ipInfo.m_nIPv4Addr_Rec_Pc;
            this.m_nSubnetIpAddr_Rec_Pc = ipInfo.m_nSubnetIpAddr_Rec_Pc;
            this.m_nDnsMode = ipInfo.m_nDnsMode;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="nIPv4Address">IPv4アドレス</param>
        /// <param name="httpPortNo">HTTPポート番号</param>
        public InfoIpAddr(int nIPv4Address, int httpPortNo)
        {
            this.m_nIPv4Addr  = nIPv4Address;
            this.m_byMacAddr  = new byte[(int)eMaxSize.MACAddressLength];
            this.m_nHttpPortNo = httpPortNo;
            this.m_IPv6Addr    = new byte[(int)eMaxSize.IPv6AddrLength];
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="nIPv4Address">IPv4アドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        public InfoIpAddr(int nIPv4Address, string macAddress)
        {
            this.m_nIPv4Addr  = nIPv4Address;
            // MAC text is parsed by ConvertMAC.ToByteArry, so empty or unparsable text leaves an
            // all-zero or partly filled six-byte array instead of failing.
            this.m_byMacAddr  = ConvertMAC.ToByteArry(macAddress);
            this.m_nHttpPortNo = 80;
            this.m_IPv6Addr    = new byte[(int)eMaxSize.IPv6AddrLength];
        }
        /// <summary>コンストラクタ</summary>
        /// <param name="nIPv4Address">IPv4アドレス</param>
        public InfoIpAddr(int nIPv4Address)
        {
            // Same defaults as the parameterless constructor apart from the IPv4 address.
            this.m_nIPv4Addr = nIPv4Address;
            this.m_byMacAddr = new byte[(int)eMaxSize.MACAddressLength];
            this.m_nHttpPortNo = 80;
            this.m_IPv6Addr = new byte[(int)eMaxSize.IPv6AddrLength];
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="nIPv4Address">IPv4アドレス</param>
        /// <param name="nSubnetAddr">サブネットマスク</param>
        /// <param name="nGwAddr">ゲートウェイ</param>
        /// <param name="mac">mac</param>
        /// <param name="nHttpPort">HTTPポート番号</param>
        /// <param name="bDhcp">DHCP使用時：true、未使用：false</param>
        public InfoIpAddr(int nIPv4Address, int nSubnetAddr, int nGwAddr, byte[] mac, int nHttpPort, bool bDhcp)
        {
            this.m_nIPv4Addr = nIPv4Address;
            this.m_nSubnetIpAddr = nSubnetAddr;
            this.m_nGatewayIpAddr = nGwAddr;
            // Stores the caller's array itself, not a copy, so later writes through op_Assign also
            // reach the caller's array; a null mac stays null.
            this.m_byMacAddr = mac;
            this.m_nHttpPortNo = nHttpPort;
            this.m_bEnableDhcp = bDhcp;
            // Only the IPv6 address gets a fresh zero-filled array here.
            this.m_IPv6Addr = new byte[(int)InfoIpAddr.eMaxSize.IPv6AddrLength];
        }

        public InfoIpAddr Clone()
        {
            // Starts from the parameterless constructor so the target arrays already exist with 6
            // and 16 bytes, then op_Assign copies byte by byte; the clone shares no arrays with
            // this object.
            InfoIpAddr res = new InfoIpAddr();
            res.op_Assign(this);
            return res;
        }

        /// <summary>  
        /// 代入処理（InfoIpAddrクラスマップ用）
        /// </summary>
        public void op_Assign(InfoIpAddr ipAddr)
        {
            // A null argument leaves this object unchanged.
            if (null != ipAddr)
            {
                // IPv4
                this.m_nIPv4Addr            = ipAddr.m_nIPv4Addr;
                this.m_nSubnetIpAddr        = ipAddr.m_nSubnetIpAddr;
                this.m_nGatewayIpAddr       = ipAddr.m_nGatewayIpAddr;
                this.m_bEnableDhcp          = ipAddr.m_bEnableDhcp;
                this.m_bAutoIp              = ipAddr.m_bAutoIp;
                this.m_bPublic              = ipAddr.m_bPublic;
                this.m_bNetWorkModev4       = ipAddr.m_bNetWorkModev4;
                this.m_nHttpPortNo          = ipAddr.m_nHttpPortNo;

                // MAC Address
                int i;
                // Copies into the existing MAC array using this array's length, so the source MAC
                // must be non-null and at least as long; extra source bytes are ignored.
                int size = this.m_byMacAddr.Length;
                for (i = 0; i < size; i++)
                {
                    this.m_byMacAddr[i] = ipAddr.m_byMacAddr[i];
                }

                // IPv6
                this.m_bEnableIPv6 = ipAddr.m_bEnableIPv6;
                // IPv6 bytes are copied only when both arrays exist, using the source length, so
                // this array must be at least as long as the source; the enable flag above and the
                // fields below are copied regardless.
                if (null != this.m_IPv6Addr)
                {
                    byte[] _m_IPv6Addr = ipAddr.m_IPv6Addr;
                    if (null != _m_IPv6Addr)
                    {
                        size = _m_IPv6Addr.Length;
                        for (i = 0; i < size; i++)
                        {
                            this.m_IPv6Addr[i] = ipAddr.m_IPv6Addr[i];
                        }
                    }
                }
                this.m_bIPv6SetupAuto       = ipAddr.m_bIPv6SetupAuto;

                this.m_nIntegrateModel      = ipAddr.m_nIntegrateModel;
                this.m_CamVersion           = ipAddr.m_CamVersion;
                this.m_nUserAuthState       = ipAddr.m_nUserAuthState;
                this.m_nIPv4Addr_Rec_Pc     = ipAddr.m_nIPv4Addr_Rec_Pc;
                this.m_nSubnetIpAddr_Rec_Pc = ipAddr.m_nSubnetIpAddr_Rec_Pc;
                this.m_nDnsMode             = ipAddr.m_nDnsMode;
            }
        }

        /// <summary>
        /// InfoIpAddrクラスが他のオブジェクトと一致するかどうかを判断します。
        /// </summary>
        public bool IsEqual(InfoIpAddr ipAddr)
        {
            // A null argument is never equal.
            if (null == ipAddr)
            {
                return false;
            }

            // Fields are compared one by one and the first difference returns false.
            // IntegrateModel, CamVersion, UserAuthState, the recording-PC addresses and DnsMode
            // are not compared.
            if (this.m_nIPv4Addr != ipAddr.m_nIPv4Addr)
            {
                return false;
            }
            if (this.m_nSubnetIpAddr != ipAddr.m_nSubnetIpAddr)
            {
                return false;
            }
            if (this.m_nGatewayIpAddr != ipAddr.m_nGatewayIpAddr)
            {
                return false;
            }
            if (this.m_bEnableDhcp != ipAddr.m_bEnableDhcp)
            {
                return false;
            }
            if (this.m_bAutoIp != ipAddr.m_bAutoIp)
            {
                return false;
            }
            if (this.m_bPublic != ipAddr.m_bPublic)
            {
                return false;
            }
            if (this.m_bNetWorkModev4 != ipAddr.m_bNetWorkModev4)
            {
                return false;
            }
            if (this.m_nHttpPortNo != ipAddr.m_nHttpPortNo)
            {
                return false;
            }

            byte[] _byMacAddr = ipAddr.m_byMacAddr;
            byte[] byMacAddr = this.m_byMacAddr;
            // Both MAC arrays must be non-null at this point; lengths must match before the bytes
            // are compared.
            int size = byMacAddr.Length;
            if (size != _byMacAddr.Length)
            {
                return false;
            }
            int i;
            for (i = 0; i < size; i++)
            {
                if (byMacAddr[i] != _byMacAddr[i])
                {
                    return false;
                }
            }
            if (this.m_bEnableIPv6 != ipAddr.m_bEnableIPv6)
            {
                return false;
            }

            // IPv6 addresses are compared as text from ConvertIp.ToString, so null arrays and
            // arrays of any length other than 4 or 16 all give an empty string and count as equal.
            string _sIPv6 = ConvertIp.ToString(m_IPv6Addr);
            string sIPv6 = ConvertIp.ToString(ipAddr.m_IPv6Addr);
            if (_sIPv6 != sIPv6)
            {
                return false;
            }

            if (this.m_bIPv6SetupAuto != ipAddr.m_bIPv6SetupAuto)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MACアドレスが空か
        /// </summary>
        public bool IsEmptyMACAddress(byte[] macAddr)
        {
            // Uses no instance state. A null array counts as not empty, while a zero-length array
            // counts as empty because no byte is non-zero.
            if (null == macAddr)
            {
                return false;
            }

            for (int i = 0; i < macAddr.Length; i++)
            {
                if (0 != macAddr[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks this object's own MAC through the overload above, so a null MAC gives false.
        /// </summary>
        public bool IsEmptyMACAddress()
        {
            byte[] macAddr = this.m_byMacAddr;
            return this.IsEmptyMACAddress(macAddr);
        }
    }
}
