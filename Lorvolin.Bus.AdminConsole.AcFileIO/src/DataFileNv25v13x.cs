/*
 * Adds version 0xfffa and length 133916 on top of DataFileNv25v12x. Through the base chain, four
 * versions (0xfffa to 0xfffd) and four lengths (133916, 133836, 103304, 103268) are accepted.
 * ValidSetupFileBin checks the version first and the length second, logging and returning the
 * first failure.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv25v13x : DataFileNv25v12x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // Example: 0xfff9 is rejected, because it matches none of 0xfffa, 0xfffb, 0xfffc or
            // 0xfffd down the chain.
            if (0xfffa != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            if (133916 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The version is read before the length is checked, so the buffer must hold at least
            // six bytes.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                // Logs a fixed number and the version that was read, the latter as hex with at
                // least two digits.
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)262 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)269 + (ushort)0));
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64506 + 1024 = 65530 (0xFFFA), the version this class adds.
            return (64506 + 1024);
        }
    }
}
