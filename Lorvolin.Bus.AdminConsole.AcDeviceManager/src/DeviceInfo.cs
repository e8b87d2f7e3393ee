/*
 * Holds what the admin console knows about one networked device: its type, model, IP address
 * details, FTP port and login, version, communication state and result code. It also holds three
 * device property sets, one each for upload, download and user setup. ToBasicDeviceInfo copies the
 * identity, network, login, version and result values into an AcCommon.DeviceInfoBasic, leaving
 * out the state and the property sets. ToBasicDeviceInfos does the same for every element of an
 * array.
 */
using System;
using System.Net;


namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    /// <summary>
    /// 機器情報を扱うクラス
    /// </summary>
    public class DeviceInfo
    {
        #region メンバー変数

        // 基本情報
        private int m_nDeviceType;                      // 機器種別
        private int m_nModelNo;                         // 機種番号
        /// <summary>
        /// Created up front so IpAddrInfo is non-null by default; ToBasicDeviceInfo reads IpAddr,
        /// MacAddr and HttpPortNo through it without a null check.
        /// </summary>
        private AcCommon.InfoIpAddr m_InfoIpAddr = new AcCommon.InfoIpAddr();   // IPアドレス情報

        // FTP・ユーザー情報
        private int m_nFtpPortNo = 21;                  // FTPポートNo
        private string m_strUserName;                   // ユーザ名
        private string m_strPassword;                   // パスワード

        // 結果　0:結果OK　以外：Errコード
        private int m_nResult = -1;                     // 交信成功: 0 以下：失敗

        // その他
        private DeviceControl.AsynchronousState m_eState;                // 交信状態
        private string m_strVersion;                    // バージョン情報

        // アップロード用デバイスプロパティ
        private AcDocument.SADeviceProperty m_UploadDevProperty;
        // ダウンロード用デバイスプロパティ
        private AcDocument.SADeviceProperty m_DnloadDevProperty;
        // ユーザー設定デバイスプロパティ
        private AcDocument.SADeviceProperty m_UserSetupProperty;
        #endregion

        #region プロパティ
        /// <summary>
        /// 機器種別
        /// </summary>
        public int DeviceType
        {
            get { return m_nDeviceType; }
            set { m_nDeviceType = value; }
        }

        /// <summary>
        /// 機種番号
        /// </summary>
        public int ModelNo
        {
            get { return m_nModelNo; }
            set { m_nModelNo = value; }
        }

        /// <summary>
        /// IPアドレス情報
        /// </summary>
        public AcCommon.InfoIpAddr IpAddrInfo
        {
            get { return m_InfoIpAddr; }
            set { m_InfoIpAddr = value; }
        }

        /// <summary>
        /// FTPポート
        /// </summary>
        public int FtpPortNo
        {
            get { return m_nFtpPortNo; }
            set { m_nFtpPortNo = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }
        /// <summary>
        /// 交信結果
        /// </summary>
        public int Result
        {
            get { return m_nResult; }
            set { m_nResult = value; }
        }
        /// <summary>
        /// 交信状態
        /// </summary>
        public DeviceControl.AsynchronousState State
        {
            // The communication state is stored for callers and does not reach DeviceInfoBasic.
            get { return m_eState; }
            set { m_eState = value; }
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }

        /// <summary>
        /// アップロード用デバイス・プロパティ
        /// </summary>
        public AcDocument.SADeviceProperty UploadDevProperty
        {
            get { return m_UploadDevProperty; }
            set { m_UploadDevProperty = value; }
        }
        /// <summary>
        /// ダウンロード用デバイス・プロパティ
        /// </summary>
        public AcDocument.SADeviceProperty DnloadDevProperty
        {
            get { return m_DnloadDevProperty; }
            set { m_DnloadDevProperty = value; }
        }
        /// <summary>
        /// ユーザー設定デバイス・プロパティ
        /// </summary>
        public AcDocument.SADeviceProperty UserSetupProperty
        {
            get { return m_UserSetupProperty; }
            set { m_UserSetupProperty = value; }
        }
        #endregion


        /// <summary>
        /// 機能：　基本情報を出力する
        /// </summary>
        /// <returns>基本情報</returns>
        public AcCommon.DeviceInfoBasic ToBasicDeviceInfo()
        {
            AcCommon.DeviceInfoBasic ret;
            ret = new AcCommon.DeviceInfoBasic();

            ret.DevType = this.DeviceType;                        // 機器種別
            ret.ModelNo = this.ModelNo;                           // 機種番号
            // ConvertIp.ToByteArray turns IpAddr into bytes; IPAddress accepts only a 4-byte
            // (IPv4) or 16-byte (IPv6) array and throws otherwise, so a badly stored address
            // surfaces here as an exception.
            ret.IpAddress = new IPAddress(AcCommon.ConvertIp.ToByteArray(this.IpAddrInfo.IpAddr)); // IPアドレス

            // The MAC address and HTTP port come from the IP address info object, while the FTP
            // port comes from this class's own field.
            ret.MacAddr = this.IpAddrInfo.MacAddr;                // Macアドレス
            ret.FtpPort = this.FtpPortNo;                         // FTPポート
            ret.HttpPort = this.IpAddrInfo.HttpPortNo;            // HTTPポート

            // The user name and password are passed through unchanged as the same string
            // references.
            ret.UserName = this.UserName;                         // ユーザ名
            ret.Password = this.Password;                         // パスワード
            ret.Version = this.Version;                           // バージョン情報
            ret.Result = this.Result;                             // 結果:0　以外失敗(結果コード)

            return (ret);
        }
        /// <summary>
        /// 機能：　DeviceInfo配列から基本情報を出力する
        /// </summary>
        /// <param name="devInfos">デバイス交信情報</param>
        /// <returns>基本情報の配列</returns>
        public static AcCommon.DeviceInfoBasic[] ToBasicDeviceInfos(DeviceInfo[] devInfos)
        {
            // A null array gives null rather than an empty array, so callers must check for null;
            // an empty array yields an empty result array.
            if (devInfos == null) // null ?
            {
                return null;
            }
            int size;
            size = devInfos.Length;
            AcCommon.DeviceInfoBasic[] ret;
            ret = new AcCommon.DeviceInfoBasic[size];
            for (int i = 0; i < size; i++)
            {
                // Each element maps to the same index; a null element throws
                // NullReferenceException here, and the whole call fails with no partial result.
                ret[i] = devInfos[i].ToBasicDeviceInfo();			// DeviceInfoからAcCommon.DeviceInfoBasicへ情報をコピー
            }
            return (ret);
        }

        /// <summary>
        /// Constructors of DeviceInfo class.
        /// </summary>
        public DeviceInfo()
        {
        }
    }
}
