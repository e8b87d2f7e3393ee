/*
 * Validates ND300 setup data files by the version word in their header and by file length, with
 * one class per firmware generation, each deriving from the one before. ValidSetupFileBin reads
 * the version word at byte offset 4, passes it through Endian, and then runs CheckVerBin followed
 * by CheckSizeBin. Both checks are virtual, so the overrides of the object's runtime type decide
 * the outcome. Each override accepts its own fixed value and otherwise defers to its base class,
 * so a later class also accepts every version and size its ancestors accept. GetSoftwareVersion
 * returns a fixed constant for each class.
 */
namespace Lorvolin.Bus.AdminConsole.AcFileIO
{    
    /// <summary>
    /// ND300 V4.1x形式のデータファイル
    /// </summary>
    public class DataFileNd4V41x : DataFileNd4V33x
    {
        #region "オーバーライドする処理"
        /// <summary>
        /// セットアップファイルのバージョンとサイズの検証処理
        /// </summary>
        /// <param name="pFileBuf">ファイルデータのポインタ</param>
        /// <param name="dwFileLen">ファイルの大きさ</param>
        /// <returns>成功失敗回答</returns>
        protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The read takes two bytes at offset 4, so the buffer must hold at least six bytes.
            // The version is checked first, so a file wrong in both version and size reports the
            // version error.
            int ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4)));
            if (ret != AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return ret;
            }
            // This is reached only once the version has passed, and the size check's code is
            // returned as it is.
            ret = CheckSizeBin(dwFileLen);
            if (ret == AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return ret;
        }

        /// <summary>
        /// データファイルのバージョン区別処理
        /// </summary>
        /// <param name="fileVersion">バージョン指定値</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // 65527 is accepted directly. Any other value goes to the base check, and any failure
            // there is reported as an unmatched version, whatever code the base returned.
            if (fileVersion != 65527 && base.CheckVerBin(fileVersion) != AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// データファイルのサイズ区別処理
        /// </summary>
        /// <param name="len">ファイルサイズ</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckSizeBin(int len)
        {
            // The same pattern applies to length: 97776 bytes is accepted here, and other lengths
            // only if the base class accepts them.
            if (len != 97776 && base.CheckSizeBin(len) != AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// ソフト版数値変換処理
        /// </summary>
        /// <returns>文字列からHEX変換後の情報</returns>
        protected override uint GetSoftwareVersion()
        {
            // The value is fixed and does not depend on the file contents; DataFileNd4V43x returns
            // the same one.
            return 0x33303030;
        }
        #endregion
    }

    public class DataFileNd4V43x : DataFileNd4V41x
    {
        #region オーバーライドする処理
        /// <summary>
        /// セットアップファイルのバージョンとサイズの検証処理
        /// </summary>
        /// <param name="pFileBuf">ファイルデータのポインタ</param>
        /// <param name="dwFileLen">ファイルの大きさ</param>
        /// <returns>成功失敗回答</returns>
        protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            // The steps are the same as the parent's, and the virtual calls resolve to this
            // class's checks or to those of a further subclass.
            int ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4)));
            if (ret != AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return ret;
            }
            ret = CheckSizeBin(dwFileLen);
            if (ret == AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return ret;
        }

        /// <summary>
        /// データファイルのバージョン区別処理
        /// </summary>
        /// <param name="fileVersion">バージョン指定値</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // Because the base is DataFileNd4V41x, this accepts 65526, 65527 and whatever
            // DataFileNd4V33x accepts.
            if (fileVersion != 65526 && (base.CheckVerBin(fileVersion) != AppErr.ERR_SETUP_FILE_NORMAL))
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// データファイルのサイズ区別処理
        /// </summary>
        /// <param name="len">ファイルサイズ</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckSizeBin(int len)
        {
            // Accepts 97844 and, through the chain, 97776 and the sizes DataFileNd4V33x accepts.
            if (len != 97844 && (base.CheckSizeBin(len) != AppErr.ERR_SETUP_FILE_NORMAL))
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// ソフト版数値変換処理
        /// </summary>
        /// <returns>文字列からHEX変換後の情報</returns>
        protected override uint GetSoftwareVersion()
        {
            return 0x33303030;
        }
        #endregion
    }

    public class DataFileNd4V51x : DataFileNd4V43x
    {
        #region オーバーライドする処理
        /// <summary>
        /// セットアップファイルのバージョンとサイズの検証処理
        /// </summary>
        /// <param name="pFileBuf">ファイルデータのポインタ</param>
        /// <param name="dwFileLen">ファイルの大きさ</param>
        /// <returns>成功失敗回答</returns>
        protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            int ret = CheckVerBin(Endian(*(ushort*)(pFileBuf + 4)));
            if (ret != AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return ret;
            }
            ret = CheckSizeBin(dwFileLen);
            if (ret == AppErr.ERR_SETUP_FILE_NORMAL)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return ret;
        }

        /// <summary>
        /// データファイルのバージョン区別処理
        /// </summary>
        /// <param name="fileVersion">バージョン指定値</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckVerBin(ushort fileVersion)
        {
            // For a DataFileNd4V51x object the chain accepts 65525, 65526, 65527 and the
            // DataFileNd4V33x versions, testing them in that order.
            if (fileVersion != 65525 && (base.CheckVerBin(fileVersion) != AppErr.ERR_SETUP_FILE_NORMAL))
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// データファイルのサイズ区別処理
        /// </summary>
        /// <param name="len">ファイルサイズ</param>
        /// <returns>成功失敗回答</returns>
        protected override int CheckSizeBin(int len)
        {
            // Accepts 97852 here, then 97844, 97776 and the DataFileNd4V33x sizes through the base
            // calls.
            if (len != 97852 && (base.CheckSizeBin(len) != AppErr.ERR_SETUP_FILE_NORMAL))
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// ソフト版数値変換処理
        /// </summary>
        /// <returns>文字列からHEX変換後の情報</returns>
        protected override uint GetSoftwareVersion()
        {
            // This differs from the constant the two parent classes share.
            return 0x35313030;
        }
        #endregion
    }
}
