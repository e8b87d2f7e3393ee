using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v3.xx, NDR-400E
    /// NICM-4000
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V30x : DataFileNd4V25x
    {
        /// <summary>
        /// Check Setup Data on ".bin 10".
        /// </summary>
        /// <returns>check result</returns>
        protected override unsafe int ValidSetupFileBin(
            byte* pFileBuf, int dwFileLen)
        {
            // Version and size are accepted independently through the inheritance chain, so each
            // check can match a different version.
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
            // Adds 0xFFFC. The chain below it also accepts 0xFFFD and 0xFFFE.
            if (0xFFFC == fileVersion)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }

            int ret = base.CheckVerBin(fileVersion);
            if (AppErr.ERR_SETUP_FILE_NORMAL == ret)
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
            // Adds 93820 bytes. The chain below it also accepts 93808 and 93288.
            if (93820 == len)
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

        /// <summary>
        /// GetSoftwareVersion
        /// </summary>
        /// <returns>Software Version</returns>
        protected override unsigned GetSoftwareVersion()
        {
            // ASCII '3','0','0','0' packed into 32 bits.
            return 0x33303030;  // '3000'
        }
    }
}
