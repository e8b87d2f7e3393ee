/*
 * Validates a setup file image for one model version. ValidSetupFileBin reads the 16-bit value at
 * byte offset 4, passes it through Endian and checks it with CheckVerBin. It then checks the whole
 * file length with CheckSizeBin and stops at the first error. This class accepts exactly one
 * version (0xfffd) and one length (103268 bytes), and subclasses widen both sets by falling back
 * to these methods.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv25v10x : DataFileNv300
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            if (0xfffd == fileVersion)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileVersionWv520;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            if (103268 == len)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileSizeWv520;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The version is read before the length is checked, so pFileBuf must point to at least
            // six readable bytes.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)165 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)172 + (ushort)0));
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64510 + 1023 = 65533, that is 0xFFFD, the same value CheckVerBin accepts.
            return (64510 + 1023);
        }
    }
}
