/*
 * Holds what the NDR-400 family of setup-file handlers shares: a software-version hook, a lookup
 * from a binary file's length to its header version code, and the MergeFlags bit set that names
 * setup sections for merge calls. The derived classes in this document override
 * GetSoftwareVersion. They also chain CheckVerBin and CheckSizeBin, so each newer class accepts
 * its own version and size and falls back to its parent for older ones.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400
    /// NICM-4000
    /// WJ-NT104など
    /// </summary>
    public partial class DataFileNd400 : DataFileCtrl
    {
        protected RecPropertiesNd4V34x m_sPropRec = null;
        protected List<RecStructData> m_fRecPropNd4 = null;

        /// <summary>
        /// GetSoftwareVersion
        /// </summary>
        /// <returns>Software Version</returns>
        protected virtual unsigned GetSoftwareVersion()
        {
            // The base returns 0; derived classes in this document override it, the v2 classes
            // returning 0x32303030 and the v3 classes 0x33303030.
            return 0;
        }

        /// <summary>
        /// CheckSizeBinNd4
        /// </summary>
        /// <param name="len">FileSize</param>
        /// <returns>NDR-100 / WJ-NDR Ver</returns>
        protected unsigned CheckSizeBinNd4(int len)
        {
            // Any length that is not listed keeps AppConst.UNKNOWN_HEADER_VER, so a caller can
            // tell an unrecognised size from a known one.
            unsigned ver = AppConst.UNKNOWN_HEADER_VER;

            // Each length is paired with the version code that one derived class accepts with that
            // same size: 93288 with 0xFFFE (V10x), 93808 with 0xFFFD (V12x), 93820 with 0xFFFC
            // (V30x), 96160 with 0xFFFB (V31x), 96424 with 0xFFFA (V32x) and 97776 with 0xFFF8
            // (V33x).
            switch (len)
            {
                case 97776: ver = 0xFFF8; break;
                case 96424: ver = 0xFFFA; break;
                case 96160: ver = 0xFFFB; break;
                case 93820: ver = 0xFFFC; break;
                case 93808: ver = 0xFFFD; break;
                case 93288: ver = 0xFFFE; break;
                case 97844: ver = 0xFFF6; break;
                case 97852: ver = 0xFFF5; break;
                default: break;
            }

            return ver;
        }

        /// <summary>
        /// MergeSetupに設定するフラグ
        /// </summary>
        public enum MergeFlags : long
        {
            Dummy = 0x00000000,          // てすと
            SetupChkFlg = 0x00000001,    // 検証するかどうか
            SetupSetupVer = 0x00000002,  // セットアップバージョン
            SetupSystem = 0x00000004,    // システム
            SetupEmergencyRec = 0x00000008,   // 緊急録画
            SetupSheduleRec = 0x00000010,     // スケジュール
            SetupEvent = 0x00000020,          // イベント
            SetupNwCam = 0x00000040,     // カメラ
            SetupServer = 0x00000080,    // サーバ設定

            SetupNwSetupBaseIPv4 = 0x00000100,      // NW基本　IPv4アドレス
            SetupNwSetupBaseIPv6 = 0x00000200,      // NW基本　IPv6アドレス
            SetupNwSetupBasePortFowarding = 0x00000400,      // NW基本　ポート転送設定
            SetupNwSetupBaseLineSpeed = 0x00000800,         // NW基本　回線速度
            SetupNwSetupBaseFtpPort = 0x00001000,           // NW基本　Ftpポート
            SetupNwSetupBaseHttpPort = 0x00002000,           // NW基本　Httpポート
            SetupNwSetupBaseDNS = 0x00004000,           // NW基本　DNS

            /// <summary>
            /// The OR of the seven basic network bits: 0x100 + 0x200 + 0x400 + 0x800 + 0x1000 +
            /// 0x2000 + 0x4000 = 0x7F00.
            /// </summary>
            SetupNwSetupBase = 0x00007F00,      // NW基本
            SetupNwSetupDDNS = 0x00100000,      // NW詳細DDNS設定
            SetupNwSetupSNMP = 0x00200000,      // NW詳細SNMP設定
            SetupNwSetupAlarm = 0x00400000,     // NW詳細警告設定
            /// <summary>
            /// Adds the DDNS, SNMP and alarm bits to the basic group: 0x00700000 | 0x00007F00 =
            /// 0x00707F00.
            /// </summary>
            SetupNwSetup = 0x00707F00,          // NW設定

            SetupUserSetup = 0x00800000, // ユーザー設定
            SetupMaintenance = 0x01000000,   // メンテ
            SetupConfig = 0x02000000,        // コンフィグ
            SetupCheckSum = 0x04000000,      // チェックサム
            SetupFtpIntSend = 0x10000000,   // FTP定期送信
            SetupStaticRoot = 0x20000000,   // スタティックルート
            SetupAspectRatio = 0x40000000,  // 画角

            /// <summary>
            /// Because the underlying type is long, 0x80000000 is a positive value, so this top bit
            /// and SetupALL both stay positive.
            /// </summary>
            SetupDDNS = 0x80000000,          // 	DDNSライセンスの登録と登録解消をマージしてくれたまえ
            /// <summary>
            /// Leaves out Dummy, SetupChkFlg and SetupSetupVer, so those are set only when a caller
            /// ORs them in; the value works out to 0xF7F07FFC.
            /// </summary>
            SetupALL = (SetupSystem
                        | SetupEmergencyRec
                        | SetupSheduleRec
                        | SetupEvent
                        | SetupNwCam
                        | SetupServer
                        | SetupNwSetup
                        | SetupUserSetup
                        | SetupMaintenance
                        | SetupConfig
                        | SetupCheckSum
                        | SetupFtpIntSend
                        | SetupStaticRoot
                        | SetupAspectRatio
                        | SetupDDNS)
        };
    }
}
