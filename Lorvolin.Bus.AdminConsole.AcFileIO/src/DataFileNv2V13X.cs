/*
 * Widens the accepted setup files by one more version. CheckVerBin passes 0xFFFC and chains to the
 * V12x check, so 0xFFFC, 0xFFFD and 0xFFFE are accepted; CheckSizeBin likewise accepts 35144,
 * 30268 and 27920 bytes. ValidSetupFileBin checks the version before the length and returns the
 * first failing code. MergeFlags_V13x keeps the V12x layout and adds two bits, and LoadBin and
 * SaveBin report success without reading or writing.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;


namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv2V13x : DataFileNv2V12x
    {
        /// <summary>
        /// The 0x10 bit keeps its value under the name SetupRecevent_Old and is still part of
        /// SetupALL.
        /// </summary>
        public enum MergeFlags_V13x : long
        {
            Dummy = 0,

            SetupChkFlg = 0x1,       /* 0000 0000 0000 0000 0000 0000 0000 0001 */
            SetupSetupVer = 0x2,       /* 0000 0000 0000 0000 0000 0000 0000 0010 */         
            SetupSystem = 0x4,       /* 0000 0000 0000 0000 0000 0000 0000 0100 */
            SetupNwCam = 0x8,       /* 0000 0000 0000 0000 0000 0000 0000 1000 */
            SetupRecevent_Old = 0x10,      /* 0000 0000 0000 0000 0000 0000 0001 0000 */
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
            SetupV120ALL = SetupALL | SetupVerUpV120Flg,

            SetupVerUpV130Flg = 0x40000000, /* 0100 0000 0000 0000 0000 0000 0000 0000 */
            /// <summary>
            /// 0x80000000 is above the Int32 range, and the long base type holds it as a positive
            /// value.
            /// </summary>
            SetupCheckSumV130 = 0x80000000, /* 1000 0000 0000 0000 0000 0000 0000 0000 */
            /// <summary>
            /// Equals 0x51F7FFFC: SetupV120ALL plus SetupVerUpV130Flg, without SetupCheckSumV120 or
            /// SetupCheckSumV130.
            /// </summary>
            SetupV130ALL = SetupV120ALL | SetupVerUpV130Flg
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
            // For version 0xFFFC and 35144 bytes, both checks return ERR_AC_NORMAL. A version of
            // 0xFFFB stops here with ERR_AC_SETUP_INVALID.
            int dwRet = CheckVerBin(Endian(*(UInt16*)(pFileBuf + TYP_SETUP_FILECHK_VER)));

            if (ErrCode.ERR_AC_NORMAL != dwRet)
            {
                return dwRet;
            }

            dwRet = CheckSizeBin(dwFileLen);

            return (ErrCode.ERR_AC_NORMAL == dwRet) ? ErrCode.ERR_AC_NORMAL : dwRet;
        }

        protected override int CheckVerBin(UInt16 fileVersion)//throw()
        {
            // The chain runs through V12x and V10x: 0xFFFC passes here, 0xFFFD in V12x and 0xFFFE
            // in V10x. Any other value is rejected at every level.
            if (0xFFFC != fileVersion && ErrCode.ERR_AC_NORMAL != base.CheckVerBin(fileVersion)) { return ErrCode.ERR_AC_SETUP_INVALID; }
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int CheckSizeBin(int len)//throw()
        {
            // Lengths 35168 and 59820, which CheckSizeBinNv2 maps to 0xFFFB and 0xFFFA, match none
            // of the three levels and return ERR_AC_SETUP_SIZE.
            if (35144 != len && ErrCode.ERR_AC_NORMAL != base.CheckSizeBin(len)) { return ErrCode.ERR_AC_SETUP_SIZE; }
            return ErrCode.ERR_AC_NORMAL;
        }
    }
}
