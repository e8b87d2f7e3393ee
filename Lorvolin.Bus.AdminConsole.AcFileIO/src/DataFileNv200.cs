/*
 * Shared groundwork for NV200 binary setup files: a merge-flag bit layout naming setup sections, a
 * 16-bit one's-complement checksum, and a table from exact file length to a version word.
 * SETUP_SumValue cuts a buffer into chunks of at most 0x8000 bytes, checksums each chunk with
 * SETUP_getCksumBad and folds those results into one value. The lengths and version words in
 * CheckSizeBinNv2 line up with what the versioned subclasses accept in CheckVerBin and
 * CheckSizeBin.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv200 : DataFileCtrl
    {
        protected RecPropertiesNv2V21x m_sPropRec;
        protected List<RecStructData> m_fRecPropNv2;

        /// <summary>ヘッダ内のファイルバージョン（16bit）の位置</summary>
        protected const int TYP_SETUP_FILECHK_VER = 4;

        /// <summary>
        /// SetupNwSetupBase (0xFC0) is the union of the six bits 0x40 to 0x800, and SetupNwSetup
        /// (0x7FFC0) adds the bits 0x1000 to 0x40000 to it.
        /// </summary>
        public enum MergeFlags : Int64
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
            /// <summary>
            /// Sets every bit from 0x4 to 0x1000000 except 0x80000, which no member uses;
            /// SetupChkFlg, SetupSetupVer and SetupCheckSum are left out.
            /// </summary>
            SetupALL = 0x1F7FFFC
        };

        /// <summary>
        /// Returns the bitwise complement, not a reversed bit order: 0x0000FFFF becomes 0xFFFF0000.
        /// </summary>
        protected int ReverseBits(int nValue)//throw()
        {
            return ~nValue;
        }

        protected uint ReverseBits(uint dwValue)
        {
            return ~dwValue;
        }

        /// <summary>
        /// DataFileNv2V10x, V12x and V13x do not override this, so they also report 0.
        /// </summary>
        protected virtual UInt32 GetSoftwareVersion()
        {
            return 0;
        }

        /// <summary>
        /// 設定ファイルの CSV 変換。NV200 の値の配置（オフセットとプロパティの対応）はこのコードのどこにもなく
        /// （DataFileNv2V*x の LoadBin は何も読まない）、変換できないことを返す。
        /// </summary>
        public int LoadBinNv2(string fileName, ref List<RecStructData> recProp)
        {
            // Neither argument is read, and recProp is left as passed.
            return (int)DataFile.eRetFileAccess.ErrConvert;
        }

        /// <summary>
        /// Adds the 16-bit results of consecutive chunks, then folds the carries and complements.
        /// For 0x8001 bytes the loop runs for 0x8000 bytes and then for 1 byte. For a size of 0 it
        /// never runs, and 0xFFFF is returned.
        /// </summary>
        protected virtual UInt16 SETUP_SumValue(byte* dataPtr, UInt32 uiDataSize)//throw()
        {
            UInt32 dwValue = 0;
            byte* pPointer = dataPtr;

            UInt32 uiDataRangeSum = 0x8000;
            UInt32 uiCalculamtedSize;

            for (; uiDataSize != 0; uiDataSize -= uiCalculamtedSize, pPointer += uiCalculamtedSize)
            {
                uiCalculamtedSize = (uiDataSize <= uiDataRangeSum) ? uiDataSize : uiDataRangeSum;

                dwValue += SETUP_getCksumBad(pPointer, uiCalculamtedSize);
            }

            dwValue = (dwValue >> 16) + (dwValue & 0xFFFF);	/* add carry */
            return (UInt16)(~((dwValue >> 16) + (dwValue))); /* add carry */
        }

        /// <summary>
        /// If the address is odd, the first byte is added as the high byte, and summing goes on
        /// from the next, even address. Words are read in the machine's byte order.
        /// </summary>
        protected UInt16 SETUP_getCksumBad(void* data, UInt32 nbytes)//throw()
        {
            UInt32 dwValue = 0;
            UInt32 n;

            byte* dataPtr = (byte*)data;
            if (((Int64)data & 1) != 0)
            {
                dwValue = ((UInt32)(*(byte*)data)) << 8;
                dataPtr = (byte*)data + 1;
                nbytes--;		/* whoop * way too clever */
            }
            UInt32 even, odd;

            even = 0; /* add first and second word to 32-bit sum */
            odd = 0;  /* add first and second word to 32-bit sum */
            n = 0;
            // Words are taken in pairs into even and odd. For 5 words the loop reads words 0-1 and
            // 2-3 and leaves n = 4 for the single-word step below. For 4 words n ends at 4, and
            // that step is skipped.
            UInt32 ni = nbytes >> 1;
            if (ni >= 2)
            {
                UInt32 twords = ni - 1;
                do
                {
                    even += *(UInt16*)(dataPtr + n * 2);
                    odd += *(UInt16*)(dataPtr + 2 + n * 2);
                    n += 2;
                } while (n < twords);
            }
            if (n < ni)
            {
                dwValue += *(UInt16*)(dataPtr + n * 2);/* add last word to 32-bit sum */
            }

            dwValue = odd + even + dwValue;

            // A trailing odd byte is added unshifted, as a low byte.
            if ((nbytes & 0x1) != 0)
            {
                dwValue = dwValue + (UInt32)(*(dataPtr + nbytes - 1));
            }

            /* return one's complement of 32-bit sum */
            dwValue = (dwValue >> 16) + (dwValue & 0xFFFF); /* add carry */

            // The two folds keep the carries: 0x1FFFF becomes 0x10000, then 0x1, and its
            // complement is 0xFFFE.
            return (UInt16)(~((dwValue >> 16) + (dwValue & 0xFFFF))); /* add carry */
        }

        /// <summary>
        /// 27920, 30268 and 35144 map to 0xFFFE, 0xFFFD and 0xFFFC, the length and version pairs
        /// that DataFileNv2V10x, V12x and V13x accept. 35168 and 59820 give 0xFFFB and 0xFFFA, and
        /// any other length gives 0xFFFF.
        /// </summary>
        protected UInt32 CheckSizeBinNv2(int len)//throw()
        {
            UInt32 dwRet = 0xFFFF;

            if (59820 == len)
            {
                dwRet = 0xFFFA;
            }
            else if (35168 == len)
            {
                dwRet = 0xFFFB;
            }
            else if (35144 == len)
            {
                dwRet = 0xFFFC;
            }
            else if (30268 == len)
            {
                dwRet = 0xFFFD;
            }
            else if (27920 == len)
            {
                dwRet = 0xFFFE;
            }
            return dwRet;
        }
    }
}
