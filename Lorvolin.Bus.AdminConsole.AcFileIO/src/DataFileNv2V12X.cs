/*
 * Extends the V10x checks so that a second file version is also accepted. CheckVerBin passes
 * 0xFFFD or anything the base accepts, and CheckSizeBin passes 30268 or anything the base accepts,
 * giving versions 0xFFFD and 0xFFFE and lengths 30268 and 27920. ValidSetupFileBin runs the two
 * checks in the same order as the base, version first. MergeFlags_V12x repeats the base flag
 * layout and adds two higher bits, and LoadBin and SaveBin report success without touching the
 * file or the record.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;


namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv2V12x : DataFileNv2V10x
    {
        /// <summary>
        /// Members up to SetupALL have the same values as DataFileNv200.MergeFlags. The two new
        /// bits sit at 0x10000000 and 0x20000000, clear of every bit SetupALL uses.
        /// </summary>
        public enum MergeFlags_V12x : long
        {
            Dummy = 0,

            SetupChkFlg = 0x1,       /* 0000 0000 0000 0000 0000 0000 0000 0001 */
            SetupSetupVer = 0x2,       /* 0000 0000 0000 0000 0000 0000 0000 0010 */         
            SetupSystem = 0x4,       /* 0000 0000 0000 0000 0000 0000 0000 0100 */
            SetupNwCam = 0x8,       /* 0000 0000 0000 0000 0000 0000 0000 1000 */
            SetupRecevent = 0x10,      /* 0000 0000 0000 0000 0000 0000 0001 0000 */
            SetupDisplay = 0x20,      /* 0000 0000 0000 0000 0000 0000 0010 0000 */
            SetupNwSetupBaseLineSpeed = 0x40,      /* 0000 0000 0000 0000 0000 0000 0100 0000 */
            SetupNwSetupBaseNetCtrl = 0x80,      /* 0000 0000 0000 0000 0000 0000 1000 0000 */
            SetupNwSetupBaseFtpPort = 0x100,     /* 0000 0000 0000 0000 0000 0001 0000 0000 */
            SetupNwSetupBaseHttpPortNum = 0x200,     /* 0000 0000 0000 0000 0000 0010 0000 0000 */
            SetupNwSetupBaseIpv4 = 0x400,     /* 0000 0000 0000 0000 0000 0100 0000 0000 */
            SetupNwSetupBaseIpv6 = 0x800,      /* 0000 0000 0000 0000 0000 1000 0000 0000 */
            SetupNwSetupBase = 0xFC0,      /* 0000 0000 0000 0000 0000 1111 1100 0000 */
            SetupNwSetupDns = 0x1000,      /* 0000 0000 0000 0000 0001 0000 0000 0000 */
            SetupNwSetupMail = 0x2000,      /* 0000 0000 0000 0000 0010 0000 0000 0000 */
            SetupNwSetupPanP = 0x4000,      /* 0000 0000 0000 0000 0100 0000 0000 0000 */
            SetupNwSetupNtp = 0x8000,      /* 0000 0000 0000 0000 1000 0000 0000 0000 */
            SetupNwSetupSnmp = 0x10000,     /* 0000 0000 0000 0001 0000 0000 0000 0000 */
            SetupNwSetupFtp = 0x20000,     /* 0000 0000 0000 0010 0000 0000 0000 0000 */
            SetupNwSetupProxy = 0x40000,     /* 0000 0000 0000 0100 0000 0000 0000 0000 */
            SetupNwSetup = 0x7FFC0,    /* 0000 0000 0000 0111 1111 1111 1100 0000 */
            SetupUserSetup = 0x100000,    /* 0000 0000 0001 0000 0000 0000 0000 0000 */
            SetupMaintenance = 0x200000,    /* 0000 0000 0010 0000 0000 0000 0000 0000 */
            SetupScheduleRec = 0x400000,    /* 0000 0000 0100 0000 0000 0000 0000 0000 */
            SetupCommunicate = 0x800000,    /* 0000 0000 1000 0000 0000 0000 0000 0000 */
            SetupEmergencyRec = 0x1000000,   /* 0000 0001 0000 0000 0000 0000 0000 0000 */
            SetupCheckSum = 0x2000000,   /* 0000 0010 0000 0000 0000 0000 0000 0000 */
            SetupALL = 0x1F7FFFC,

            SetupVerUpV120Flg = 0x10000000, /* 0001 0000 0000 0000 0000 0000 0000 0000 */
            SetupCheckSumV120 = 0x20000000, /* 0010 0000 0000 0000 0000 0000 0000 0000 */
            /// <summary>
            /// Equals 0x11F7FFFC: SetupALL plus SetupVerUpV120Flg, leaving out SetupCheckSumV120
            /// just as SetupALL leaves out SetupCheckSum.
            /// </summary>
            SetupV120ALL = SetupALL | SetupVerUpV120Flg
        };

        protected override int LoadBin(string fileName, RecProperties propRec)//throw()
        {
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int SaveBin(RecProperties PropRec, string strFileName)//throw()
        {
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)//throw()
        {
            // CheckVerBin and CheckSizeBin are virtual, so on a DataFileNv2V13x object these calls
            // reach the V13x overrides.
            int dwRet = CheckVerBin(Endian(*(UInt16*)(pFileBuf + TYP_SETUP_FILECHK_VER)));

            if (ErrCode.ERR_AC_NORMAL != dwRet)
            {
                return dwRet;
            }

            // Version and length are checked separately, so any accepted version passes with any
            // accepted length, for example version 0xFFFD with 27920 bytes.
            dwRet = CheckSizeBin(dwFileLen);

            return (ErrCode.ERR_AC_NORMAL == dwRet) ? ErrCode.ERR_AC_NORMAL : dwRet;
        }

        protected override int CheckVerBin(UInt16 fileVersion)//throw()
        {
            // 0xFFFD passes at once. 0xFFFE fails the first test, but the base returns
            // ERR_AC_NORMAL. 0x1234 fails both and gets ERR_AC_SETUP_INVALID.
            if (0xFFFD != fileVersion && ErrCode.ERR_AC_NORMAL != base.CheckVerBin(fileVersion)) { return ErrCode.ERR_AC_SETUP_INVALID; }
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int CheckSizeBin(int len)//throw()
        {
            // Length follows the same pattern: 30268 or 27920 passes, and anything else returns
            // ERR_AC_SETUP_SIZE.
            if (30268 != len && ErrCode.ERR_AC_NORMAL != base.CheckSizeBin(len)) { return ErrCode.ERR_AC_SETUP_SIZE; }
            return ErrCode.ERR_AC_NORMAL;
        }
    }
}
