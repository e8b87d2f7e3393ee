/*
 * Adds version 0xfff9 and length 133924 on top of DataFileNv25v13x. Via the base chain, five
 * versions (0xfff9 to 0xfffd) and five lengths are accepted. ValidSetupFileBin tests the version
 * at offset 4, then the file length, and logs and returns the first failure.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv25v14x : DataFileNv25v13x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            if (0xfff9 != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // Example: 103268 fails here and at every level until DataFileNv25v10x, which accepts
            // it, so the result is normal.
            if (133924 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The two checks are independent, so a file with the newest version and the oldest
            // length still passes.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)160 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)167 + (ushort)0));
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64505 + 1024 = 65529 (0xFFF9), the version this class adds.
            return (64505 + 1024);
        }
    }
}
