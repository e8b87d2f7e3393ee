/*
 * Gives the setup-file result codes as plain int constants that copy eErrClasses and eErrDetails
 * values, holds a sentinel for an undecided header version, and wraps unmanaged allocation. The
 * codes are not all distinct: ERR_SETUP_FILE_NOT_FOUND and ERR_SETUP_FILE_GETFILE_NOT_FOUND share
 * ErrFileNotFound, so a caller cannot tell by number alone whether the file or an entry inside the
 * archive was missing.
 */
namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイル処理の結果コード（eErrClasses / eErrDetails の値と同じ）
    /// </summary>
    public static class AppErr
    {
        /// <summary>エラー分類：正常</summary>
        public const int ERR_FILE_TYPE_NORMAL = (int)eErrClasses.OK;
        /// <summary>エラー分類：ファイルアクセス</summary>
        public const int ERR_FILE_TYPE_FILEACCESS = (int)eErrClasses.ErrFileLoad;

        /// <summary>正常終了</summary>
        public const int ERR_SETUP_FILE_NORMAL = (int)eErrDetails.OK;
        /// <summary>引数が不正</summary>
        public const int ERR_SETUP_FILE_FILE_PARAM_ERROR = (int)eErrDetails.ErrArgument;
        /// <summary>ファイルが存在しない</summary>
        public const int ERR_SETUP_FILE_NOT_FOUND = (int)eErrDetails.ErrFileNotFound;
        /// <summary>圧縮ファイル内に指定のファイルがない</summary>
        public const int ERR_SETUP_FILE_GETFILE_NOT_FOUND = (int)eErrDetails.ErrFileNotFound;
        /// <summary>圧縮ファイル内のファイルの取り出しに失敗した</summary>
        public const int ERR_SETUP_FILE_GETFILE_CHECK_FAILD = (int)eErrDetails.ErrFileFormat;
        /// <summary>ファイルサイズが不正</summary>
        public const int ERR_SETUP_FILE_SIZE_INVALID = (int)eErrDetails.ErrFileSize;
        /// <summary>チェックサムが不一致</summary>
        public const int ERR_SETUP_FILE_CHECKSUM = (int)eErrDetails.ErrCheckSum;
        /// <summary>バージョンが不一致</summary>
        public const int ERR_SETUP_FILE_UNMATCH_VER = (int)eErrDetails.ErrCheckVersion;
        /// <summary>設定値が不正</summary>
        public const int ERR_SETUP_FILE_INVALID_SETTING = (int)eErrDetails.ErrInvalidValue;
    }

    /// <summary>
    /// 設定ファイルの定数
    /// </summary>
    public static class AppConst
    {
        /// <summary>ファイルサイズからヘッダのバージョンが決まらない場合の値</summary>
        public const uint UNKNOWN_HEADER_VER = 0xFFFF;
    }

    /// <summary>
    /// C++ の new に相当するアンマネージドメモリの確保
    /// </summary>
    internal static unsafe class UnmanagedMemory
    {
        /// <summary>
        /// Returns memory that the garbage collector does not track and does not zero, so every
        /// pointer from here has to be released with Marshal.FreeHGlobal.
        /// </summary>
        public static void* @new(uint size)
        {
            // The uint size is cast to the int byte count AllocHGlobal takes, and the IntPtr it
            // returns is turned into a raw pointer.
            return (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size);
        }
    }
}
