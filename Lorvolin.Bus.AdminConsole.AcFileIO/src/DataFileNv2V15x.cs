/*
 * Handles setup files one version step above DataFileNv2V13x. Version 0xfffb and length 35168 are
 * accepted on top of whatever the base class accepts, and ValidSetupFileBin checks the version and
 * then the length without logging. MergeFlags_V15x gives one bit per section of a merged setup
 * file, along with combined masks for groups of sections and for each version's full set.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv2V15x : DataFileNv2V13x
    {

        /// <summary>
        /// 統合ファイル構成フラグ
        /// </summary>
        public enum MergeFlags_V15x : long
        {
            /// <summary>
            /// The underlying type is long because the V1.50 flags use bit 32 and above
            /// (0x100000000).
            /// </summary>
            Dummy = 0x0L, // 0x00000000
            SetupChkFlg = 0x1,
            SetupSetupVer = 0x2,
            SetupSystem = 0x4,
            SetupNwCam = 0x8,
            SetupRecevent_Old = 0x10,
            SetupDisplay = 0x20,
            SetupNwSetupBaseLineSpeed = 0x40,
            SetupNwSetupBaseNetCtrl = 0x80,
            SetupNwSetupBaseFtpPort = 0x100,
            SetupNwSetupBaseHttpPortNum = 0x200,
            SetupNwSetupBaseIpv4 = 0x400,
            SetupNwSetupBaseIpv6 = 0x800,
            SetupNwSetupBase = 0xfc0, // SetupNwSetupBaseLineSpeed | SetupNwSetupBaseNetCtrl | SetupNwSetupBaseFtpPort | SetupNwSetupBaseHttpPortNum | SetupNwSetupBaseIpv4 | SetupNwSetupBaseIpv6 
            SetupNwSetupDns = 0x1000,
            SetupNwSetupMail = 0x2000,
            SetupNwSetupPanP = 0x4000,
            SetupNwSetupNtp = 0x8000,
            SetupNwSetupSnmp = 0x10000,
            SetupNwSetupFtp = 0x20000,
            SetupNwSetupProxy = 0x40000,
            SetupNwSetup = 0x7ffc0, // SetupNwSetupBase | SetupNwSetupDns | SetupNwSetupMail | SetupNwSetupPanP | SetupNwSetupNtp | SetupNwSetupSnmp | SetupNwSetupFtp |SetupNwSetupProxy
            SetupUserSetup = 0x100000,
            SetupMaintenance = 0x200000,
            SetupScheduleRec = 0x400000,
            SetupCommunicate = 0x800000,
            SetupEmergencyRec = 0x1000000,
            SetupCheckSum = 0x2000000,
            /// <summary>
            /// SetupALL = 0x1f7fffc covers every section bit from SetupSystem (0x4) to
            /// SetupEmergencyRec (0x1000000), including all of SetupNwSetup. It leaves out
            /// SetupChkFlg, SetupSetupVer and SetupCheckSum.
            /// </summary>
            SetupALL = 0x1f7fffc,
            SetupVerUpV120Flg = 0x10000000,
            SetupCheckSumV120 = 0x20000000,
            /// <summary>
            /// Each later ALL mask adds only that version's VerUp flag: 0x1f7fffc | 0x10000000 =
            /// 0x11f7fffc, then V130 adds 0x40000000 and V150 adds 0x100000000. No CheckSum flag is
            /// part of any ALL mask.
            /// </summary>
            SetupV120ALL = 0x11f7fffc,
            SetupVerUpV130Flg = 0x40000000, // V1.30 近似特殊録画共通設定、追加分
            SetupCheckSumV130 = 0x80000000,
            SetupV130ALL = 0x51f7fffc,
            SetupVerUpV150Flg = 0x100000000, // V1.50 近似モーション解析発報時映像ポップアップによるカメラ設定情報のアラーム表示設定追加分
            SetupCheckSumV150 = 0x200000000,
            SetupV150ALL = 0x151f7fffc,
        };

        protected override int LoadBin(string fileName, RecProperties propRec)
        {
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int SaveBin(RecProperties PropRec, string strFileName)
        {
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // Unlike the sibling version classes, this returns failures without writing to AppLog.
            int retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                return retVal;
            }

            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL == retVal)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return retVal;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // Returns normal for 0xfffb without calling the base; any other value is left to the
            // CheckVerBin of DataFileNv2V13x.
            if ((0xfffb != fileVersion)
                && (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion)))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // A 35168-byte file passes here; any other length passes only if the base class
            // accepts it.
            if ((35168 != len)
                && (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len)))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
    }
}
