using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Root of the Nv30 chain; only stamp 0xfffe with size 103256 passes.
    /// </summary>
    public unsafe class DataFileNv30v10x : DataFileNv300
    {
        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = (3000 + 26);
            if (103256 == len)
            {
                return 3000;
            }
            return errFileSizeWv520;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = (3000 + 28);
            // The Nv30 first release stamp is 0xfffe, while Nv25 starts at 0xfffd, so the two
            // chains overlap from the second release onward.
            if (0xfffe == fileVersion)
            {
                return 3000;
            }
            return errFileVersionWv520;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // Checks the version first and returns 3028 before the size is looked at.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (3000 != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 122, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (3000 != retVal)
            {
                AppLog.Write("Size Error!:" + 129);
                return retVal;
            }
            return 3000;
        }

        protected override uint GetSoftwareVersion()
        {
            // Evaluates to 65534.
            return (64510 + 1024);
        }
    }
}
