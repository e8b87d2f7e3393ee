/*
 * Accepts a setup file only when the 16-bit word at byte offset 4, passed through Endian, equals
 * 0xFFFE and the length is exactly 27920 bytes. The version is tested first, so a file wrong in
 * both reports ERR_AC_SETUP_INVALID. LoadBin and SaveBin return ERR_AC_NORMAL without reading or
 * writing anything.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System;


namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe class DataFileNv2V10x : DataFileNv200
    {
        protected override int LoadBin(string fileName, RecProperties propRec)//throw()
        {
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int SaveBin(RecProperties PropRec, string strFileName)//throw()
        {
            return ErrCode.ERR_AC_NORMAL;
        }

        protected override int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)//throw()
        {
            int dwRet = CheckVerBin(Endian(*(UInt16*)(pFileBuf + TYP_SETUP_FILECHK_VER)));

            if (ErrCode.ERR_AC_NORMAL != dwRet)
            {
                return dwRet;
            }

            dwRet = CheckSizeBin(dwFileLen);

            // Either way, this passes on the code CheckSizeBin gave.
            return (ErrCode.ERR_AC_NORMAL == dwRet) ? ErrCode.ERR_AC_NORMAL : dwRet;
        }

        protected override int CheckVerBin(UInt16 fileVersion)//throw()
        {
            return (0xFFFE == fileVersion) ? ErrCode.ERR_AC_NORMAL : ErrCode.ERR_AC_SETUP_INVALID;
        }

        protected override int CheckSizeBin(int len)//throw()
        {
            return (27920 == len) ? ErrCode.ERR_AC_NORMAL : ErrCode.ERR_AC_SETUP_SIZE;
        }
    }
}
