/*
 * Adds version 0xfffb and length 133912 on top of DataFileNv30v12x. Via the base chain, four
 * versions (0xfffb to 0xfffe) and four lengths are accepted. ValidSetupFileBin tests the version
 * first, then the file length, and logs and returns the first failure.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv30v13x : DataFileNv30v12x
    {
        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // Example: 133832 fails here but is accepted by DataFileNv30v12x, so the result is
            // normal.
            if (133912 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            if (0xfffb != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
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
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 273, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + 280);
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64507 + 1024 = 65531 (0xFFFB), the version this class adds.
            return (64507 + 1024);
        }
    }
}
