/*
 * Validates setup file images of one version directly on top of DataFileNv300. The value at byte
 * offset 4, after Endian, must equal 0xfffe, and the file length must be 103256 bytes.
 * ValidSetupFileBin checks these in that order, then logs and returns the first failure.
 * Subclasses widen both checks by falling back to these methods.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv30v10x : DataFileNv300
    {
        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            if (103256 == len)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileSizeWv520;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            if (0xfffe == fileVersion)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileVersionWv520;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The version is read before the length is checked, so pFileBuf must hold at least six
            // bytes.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 122, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + 129);
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64510 + 1024 = 65534 (0xFFFE), the version CheckVerBin accepts.
            return (64510 + 1024);
        }
    }
}
