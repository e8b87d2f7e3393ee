using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Newest Nv30 class; accepts stamps 0xfffa through 0xfffe.
    /// </summary>
    public unsafe class DataFileNv30v14x : DataFileNv30v13x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = (3000 + 28);
            // An older Nv30 stamp falls through to the base classes and is accepted there.
            if (0xfffa != fileVersion && 3000 != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return 3000;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = (3000 + 26);
            // 133920 joins the four older Nv30 sizes.
            if (133920 != len && 3000 != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return 3000;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // A version failure returns before the size is checked, so only one error is logged.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (3000 != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 166, this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (3000 != retVal)
            {
                AppLog.Write("Size Error!:" + 173);
                return retVal;
            }
            return 3000;
        }

        protected override uint GetSoftwareVersion()
        {
            // Evaluates to 65530.
            return (64506 + 1024);
        }
    }
}
