using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Adds stamp 0xfffc and size 133832 to the Nv30 chain.
    /// </summary>
    public unsafe class DataFileNv30v12x : DataFileNv30v11x
    {
        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = (3000 + 26);
            // Accepted sizes are now 133832, 103300 and 103256.
            if (133832 != len && 3000 != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return 3000;
        }

        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = (3000 + 28);
            // Accepted stamps are now 0xfffc through 0xfffe.
            if (0xfffc != fileVersion && 3000 != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return 3000;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // Each class logs its own tag number, which shows in the log which level rejected the
            // file.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (3000 != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 734, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (3000 != retVal)
            {
                AppLog.Write("Size Error!:" + 741);
                return retVal;
            }
            return 3000;
        }

        protected override uint GetSoftwareVersion()
        {
            // Evaluates to 65532.
            return (64508 + 1024);
        }
    }
}
