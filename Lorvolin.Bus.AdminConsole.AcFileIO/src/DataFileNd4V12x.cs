using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v1.xx
    /// NICM-4000
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V12x : DataFileNd4V10x
    {
        #region public - override
        /// <summary>
        /// Check Setup Data on ".bin 10".
        /// </summary>
        /// <returns>check result</returns>
        protected override unsafe int ValidSetupFileBin(
            byte* pFileBuf, int dwFileLen)
        {
            int ret;

            // Check version of file
            // ヘッダ部のチェック
            ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4U)));
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            // Check size of file
            ret = CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }

            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check version of binary file.
        /// </summary>
        /// <param name="fileVersion">Version of file</param>
        /// <returns>check result</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // Adds 0xFFFD, then defers to the base, which accepts 0xFFFE.
            if (0xFFFD == fileVersion)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }

            int ret = base.CheckVerBin(fileVersion);
            if(AppErr.ERR_SETUP_FILE_NORMAL == ret)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }

            return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
        }

        /// <summary>
        /// Check size of binary file.
        /// </summary>
        /// <param name="len">file size</param>
        /// <returns>check result</returns>
        protected override int CheckSizeBin(int len)
        {
            // Adds 93808 bytes, then defers to the base, which accepts 93288.
            if (93808 == len)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            
            int ret = base.CheckSizeBin(len);
            if (AppErr.ERR_SETUP_FILE_NORMAL == ret)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
        }
        #endregion
    }
}
