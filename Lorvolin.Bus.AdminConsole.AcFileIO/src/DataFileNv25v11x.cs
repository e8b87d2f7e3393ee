/*
 * Extends the DataFileNv25v10x checks by one more file version and one more length. Each check
 * first tests its own value and otherwise defers to the base check, so versions 0xfffc and 0xfffd
 * and lengths 103304 and 103268 all pass. ValidSetupFileBin runs the version check, then the
 * length check, and logs and returns the first failure.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv25v11x : DataFileNv25v10x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // Example: 0xfffd fails the first test, but the base returns normal, so the result is
            // normal; 0x1234 fails both tests and returns the mismatch code.
            if (0xfffc != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // Version and length are tested separately, so any accepted version may pair with any
            // accepted length.
            if (103304 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)167 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)174 + (ushort)0));
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64509 + 1023 = 65532 (0xFFFC), matching the version this class adds.
            return (64509 + 1023);
        }
    }
}
