/*
 * Adds version 0xfffd and length 103300 on top of DataFileNv30v10x. Each check tests its own value
 * first and then defers to the base, so versions 0xfffd and 0xfffe and lengths 103300 and 103256
 * pass. ValidSetupFileBin checks the version and then the length, logging and returning the first
 * failure.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv30v11x : DataFileNv30v10x
    {
        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // Example: 103256 passes through the base, 103300 passes directly, and 103268 fails
            // both and returns the size error.
            if (103300 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // Version and length are checked separately, so either accepted version may pair with
            // either accepted length.
            if (0xfffd != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 203, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + 210);
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64509 + 1024 = 65533 (0xFFFD), the version this class adds.
            return (64509 + 1024);
        }
    }
}
