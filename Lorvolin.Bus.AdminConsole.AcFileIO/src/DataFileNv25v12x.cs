/*
 * Adds version 0xfffb and length 133836 on top of DataFileNv25v11x. Because each override falls
 * back through base, the accepted versions become 0xfffb, 0xfffc and 0xfffd, and the accepted
 * lengths become 133836, 103304 and 103268. ValidSetupFileBin checks the version at offset 4
 * first, then the length, and logs whichever step fails.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv25v12x : DataFileNv25v11x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // base.CheckVerBin is a non-virtual call into DataFileNv25v11x, which in turn falls
            // back to DataFileNv25v10x, so the chain ends after at most three comparisons.
            if (0xfffb != fileVersion && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            if (133836 != len && AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // This calls the virtual CheckVerBin, so a further subclass that overrides only the
            // checks still gets its own rules here.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)723 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)730 + (ushort)0));
                return retVal;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override uint GetSoftwareVersion()
        {
            // 64508 + 1023 = 65531 (0xFFFB), the version this class adds.
            return (64508 + 1023);
        }
    }
}
