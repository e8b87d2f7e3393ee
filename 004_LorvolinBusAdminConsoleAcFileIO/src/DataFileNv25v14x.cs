using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Newest Nv25 class; accepts stamps 0xfff9 through 0xfffd.
    /// </summary>
    public unsafe class DataFileNv25v14x : DataFileNv25v13x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = (3000 + 28);
            // Falls back through the base chain, so older Nv25 files still load here.
            if (0xfff9 != fileVersion && 3000 != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return 3000;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = (3000 + 26);
            // Adds 133924 to the accepted sizes; 103268, 103304, 133836 and 133916 stay valid.
            if (133924 != len && 3000 != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return 3000;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The size argument is the whole file length, not the length left after the header.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (3000 != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)160 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (3000 != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)167 + (ushort)0));
                return retVal;
            }
            return 3000;
        }

        protected override uint GetSoftwareVersion()
        {
            // Evaluates to 65529.
            return (64505 + 1024);
        }
    }
}
