using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Accepts its own stamp and size and, through the base calls, everything the Nv25 first
    /// release accepts.
    /// </summary>
    public unsafe class DataFileNv25v11x : DataFileNv25v10x
    {
        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = (3000 + 28);
            // Succeeds on this class's stamp 0xfffc or on any stamp an ancestor accepts; the chain
            // grows one stamp per version.
            if (0xfffc != fileVersion && 3000 != base.CheckVerBin(fileVersion))
            {
                return errFileVersionWv520;
            }
            return 3000;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = (3000 + 26);
            // Size and version are checked separately, so a file with this version's stamp but an
            // older version's size still passes.
            if (103304 != len && 3000 != base.CheckSizeBin(len))
            {
                return errFileSizeWv520;
            }
            return 3000;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // Reads offset 4 as a ushort, so the buffer must hold at least six bytes.
            var retVal = this.CheckVerBin(this.Endian(*(((ushort*)(pFileBuf + 4)))));
            if (3000 != retVal)
            {
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", ((ushort)167 + (ushort)0), this.Endian(*(((ushort*)(pFileBuf + 4))))));
                return retVal;
            }
            retVal = this.CheckSizeBin(dwFileLen);
            if (3000 != retVal)
            {
                AppLog.Write("Size Error!:" + ((ushort)174 + (ushort)0));
                return retVal;
            }
            return 3000;
        }

        protected override uint GetSoftwareVersion()
        {
            // Evaluates to 65532.
            return (64509 + 1023);
        }
    }
}
