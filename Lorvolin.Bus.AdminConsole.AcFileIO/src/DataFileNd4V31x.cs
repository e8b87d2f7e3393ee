using System;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using unsigned = System.UInt32;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NDR-400 v3.30 , NDR-400E
    /// WJ-NT104など
    /// </summary>
    public class DataFileNd4V31x : DataFileNd4V30x
    {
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
            // Adds 0xFFFB on top of the versions accepted by DataFileNd4V30x.
            if (fileVersion != 0xFFFB)
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckVerBin(fileVersion))
                {
                    return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
                }
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Check size of binary file.
        /// </summary>
        /// <param name="len">file size</param>
        /// <returns>check result</returns>
        protected override int CheckSizeBin(int len)
        {
            // Adds 96160 bytes on top of the sizes accepted by DataFileNd4V30x.
            if (96160 != len)
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL != base.CheckSizeBin(len))
                {
                    return AppErr.ERR_SETUP_FILE_SIZE_INVALID; ;
                }
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// GetSoftwareVersion
        /// </summary>
        /// <returns>Software Version</returns>
        protected override unsigned GetSoftwareVersion()
        {
            return 0x33303030;  // '3000'
        }
    }
}
