/*
 * Opens a gzip file, inflates all of it into memory, and then pulls single members out of the
 * inflated bytes, reading them as a tar archive of 512-byte headers. Decompress must be called
 * first, because it fills the byte buffer that GetFile searches; while that buffer is null,
 * GetFile reports a check failure. Close drops only the buffer, and Dispose closes the file
 * stream. Results are codes built by MakeDllRetCode from a type code and a detail code.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// GZip File Control
    /// </summary>
    public class GZipFileControl : FileCtrl, IDisposable
    {
        #region Enum
        /// <summary>
        /// ReadPerBytes is the most that Decompress asks for in one read; ExpandBufferSize is how
        /// far beyond the written data the buffer grows when too little space is left.
        /// </summary>
        private enum MaxSize
        {
            ReadPerBytes = 65536,

            ExpandBufferSize = 524288
        }

        /// <summary>
        /// TopMatch tries only the start position; Any also slides on to later start positions
        /// inside the window.
        /// </summary>
        public enum FindOption
        {
            /// <summary>
            /// Search from Top
            /// </summary>
            TopMatch = 0,

            /// <summary>
            /// Search Any
            /// </summary>
            Any
        }

        #endregion

        #region Field
        /// <summary>
        /// GZip Form
        /// </summary>
        private Stream _gzipfileStream;

        /// <summary>
        /// 展開済みGZipファイル
        /// </summary>
        private byte[] _decompGZipFile;
        #endregion

        /// <summary>
        /// Returns the stream last opened by Decompress; it is null before any call and after a
        /// failed read, and after a successful Decompress it has already been closed through the
        /// GZipStream that wrapped it.
        /// </summary>
        public Stream GZipFileStream
        {
            get { return _gzipfileStream; }
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GZipFileControl()
        {
            _gzipfileStream = null;
            _decompGZipFile = null;
        }

        /// <summary>
        /// Decompress to DataFileName data
        /// </summary>
        /// <param name="fileName">DataFile</param>
        /// <returns>Decompress Result</returns>
        public int Decompress(string fileName)
        {
            // The shared lock is taken before anything else and released on every exit: in the
            // open-failure catch and in the finally of the read block.
            Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Lock(true);
            int ret = AppErr.ERR_SETUP_FILE_NORMAL;
            int dummy = -1;
            GZipStream decompressCounter = null;

            try
            {
                if (null != _gzipfileStream)
                {
                    _gzipfileStream.Close();
                    _gzipfileStream = null;
                }

                _gzipfileStream = File.Open(fileName, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Lock(false);
                WriteAppLog(ex.ToString());
                // A file that cannot be opened returns before the buffer is touched, so a buffer
                // from an earlier Decompress stays in place.
                return MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_NOT_FOUND);
            }

            try
            {
                int fileSize = (int)_gzipfileStream.Length;
                decompressCounter = new GZipStream(_gzipfileStream, CompressionMode.Decompress);

                // base
                dummy = 0;
                int readSize = 0;
                int decompSize = 0;

                // The buffer starts at the compressed file size and grows as the inflated data
                // needs.
                _decompGZipFile = new byte[fileSize];
                while (true)
                {
                    // Before each read, if no more than ReadPerBytes bytes are free, the buffer
                    // grows to written + ExpandBufferSize, so a 65536-byte read always fits. For a
                    // 10,000-byte file: 10000 <= 0 + 65536, so it grows to 524288; after seven
                    // full reads 458752 bytes are written, 524288 <= 524288, and it grows to
                    // 983040.
                    if (_decompGZipFile.Length <= dummy + (int)MaxSize.ReadPerBytes)
                    {
                        Array.Resize<byte>(ref _decompGZipFile, dummy + (int)MaxSize.ExpandBufferSize);
                    }

                    // Continue, insufficient area
                    readSize = decompressCounter.Read(_decompGZipFile, dummy, (int)MaxSize.ReadPerBytes);
                    // A zero-byte read marks the end of the inflated data; the buffer is cut to
                    // exactly the bytes read, so its Length is the inflated size that GetFile
                    // relies on.
                    if (0 == readSize)
                    {
                        Array.Resize<byte>(ref _decompGZipFile, decompSize);
                        ret = MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
                        break;
                    }

                    // dummy is the write offset and decompSize the running total; both grow by the
                    // same amount, so they always hold the same value.
                    dummy = readSize + dummy;
                    decompSize = readSize + decompSize;
                }
            }
            catch (Exception ex)
            {
                // ファイル処理エラー
                WriteAppLog(ex.ToString());
                if (null != _gzipfileStream)
                {
                    _gzipfileStream.Close();
                }
                _gzipfileStream = null;
                // Any read or inflate error closes and clears the file stream and returns a
                // file-access code in both parts.
                ret = MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_FILE_TYPE_FILEACCESS);
            }
            finally
            {
                if (null != decompressCounter)
                {
                    // Closing the GZipStream also closes the file stream it wraps, since it was
                    // created without leaveOpen; the lock is released after that.
                    decompressCounter.Close();
                }
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Lock(false);
            }

            return (ret);
        }

        /// <summary>
        /// Get FileData from DataFile
        /// </summary>
        /// <param name="fileName">Fetch file</param>
        /// <param name="fileContents">file buffer</param>
        /// <returns>file buffer</returns>
        public int GetFile(string fileName, ref byte[] fileContents)
        {
            int ret;
            int topPos = -1;
            int size = -1;

            if (true == string.IsNullOrEmpty(fileName))
            {
                // パラメータがおかしい
                return MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_FILE_PARAM_ERROR);
            }

            if (null == _decompGZipFile)
            {
                // ファイル把握に失敗
                return MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_GETFILE_CHECK_FAILD);
            }

            // 指定ファイル名文字列の作成
            byte[] fileNameCmp = ASCIIEncoding.ASCII.GetBytes(fileName);
            // The name is compared as ASCII bytes, so it has to match the stored header byte for
            // byte, case included.
            int namelen = fileNameCmp.Length;

            int findPos;
            int decomArraryLength = _decompGZipFile.Length;
            findPos = 0;
            // An empty buffer skips the search and reports the member as not found.
            if (0 < decomArraryLength)
            {
                do
                {
                    // With TopMatch, FindByteArray compares only at findPos, so a hit means the
                    // 512-byte block starting there begins with the name, and topPos equals
                    // findPos.
                    topPos = FindByteArray(_decompGZipFile, fileNameCmp, findPos, namelen, FindOption.TopMatch);
                    // The tar name field is 100 bytes, so a shorter name must be followed by a
                    // NUL; for example "a.bin" then does not match a stored "a.bin.bak". A name of
                    // 100 bytes or more skips that test.
                    if (0 <= topPos && namelen < 100 && (topPos + namelen >= decomArraryLength || 0 != _decompGZipFile[topPos + namelen]))
                    {
                        topPos = -1;
                    }
                    // A match is kept only if byte 156 of the block, the tar type flag, is '0' (a
                    // regular file); otherwise the scan goes on at the next block.
                    if (0 <= topPos)
                    {
                        // 正常にヒット
                        if (findPos + 156 < decomArraryLength && (byte)'0' == _decompGZipFile[findPos + 156])
                        {
                            // ファイルタイプ判定完了
                            break;
                        }
                    }
                    findPos = findPos + 512; // Headは512byte単位で保存
                } while (findPos < decomArraryLength);
            
                if (0 <= topPos)
                {
                    // findPos now keeps the header start, while topPos moves to the size field at
                    // offset 124.
                    findPos = topPos;

                    // ファイルサイズ位置にジャンプ
                    topPos = topPos + 124;
                    // The 12-byte size field has to lie wholly inside the buffer.
                    if (topPos + 12 > decomArraryLength)
                    {
                        return MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_GETFILE_CHECK_FAILD);
                    }
                    // The size field is octal text padded with NULs or spaces: "00000001750"
                    // followed by a NUL trims to "00000001750" and parses as 1000. Characters that
                    // are not octal digits make Convert.ToInt32 throw.
                    string sizeArry = String.Empty;
                    for (int sizeIdx = 0; sizeIdx < 12; sizeIdx++)
                    {
                        sizeArry = sizeArry + Convert.ToChar(_decompGZipFile[topPos + sizeIdx]);
                    }

                    // ファイルサイズ確定
                    size = Convert.ToInt32(sizeArry.Trim('\0', ' '), 8);
                    // The member's data must fit in the bytes that follow its 512-byte header.
                    if (size < 0 || size > decomArraryLength - (findPos + 512))
                    {
                        return MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_GETFILE_CHECK_FAILD);
                    }

                    // ファイルサイズ分のBufを確保
                    byte[] dest = new byte[size];
                    // fileContents gets a new array of exactly size bytes; every failure path
                    // leaves it untouched.
                    fileContents = dest;

                    // ファイルデータをコピー
                    // コピー時に512Byteのヘッダを無視
                    Array.Copy(_decompGZipFile, (findPos + 512), dest, 0, size);
                    ret = MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
                }
                else
                {
                    // 指定したファイルが含まれていない
                    ret = MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_GETFILE_NOT_FOUND);
                }
            }
            else
            {
                ret = MakeDllRetCode(AppErr.ERR_FILE_TYPE_FILEACCESS, AppErr.ERR_SETUP_FILE_GETFILE_NOT_FOUND);
            }
            return ret;
        }

        /// <summary>
        /// Close DataFileName
        /// </summary>
        public void Close()
        {
            // Only the inflated buffer is dropped; the file stream is left for Dispose, and
            // GetFile fails its buffer check until Decompress runs again.
            _decompGZipFile = null;
        }
        #endregion

        #region Member function
        /// <summary>
        /// バイト配列を検索して一致するものの位置を返します
        /// 見つからなければ -1 を返します
        /// 見つかればその配列の添え字が返されます
        /// </summary>
        protected int FindByteArray(byte[] findTargetArry,
                                    byte[] findArry, int findStartPos,
                                    int findLength, FindOption findOption)
        {
            int arryPos;
            int startPos;
            int endPos;
            bool topFlg;

            int ret = -1;


            topFlg = true;
            startPos = findStartPos;
            // Start positions run from findStartPos to findStartPos + findLength - 1, so the
            // window is as wide as the pattern; a findLength of 0 or less returns -1 at once.
            endPos = findLength + findStartPos;
            if (findStartPos >= endPos)
            {
                return ret;
            }
            while (true)
            {
                arryPos = 0;
                if (0 < findLength)
                {
                    // Bytes are compared only while inside the target, so reaching its end ends
                    // that attempt without a match; findArry must hold at least findLength bytes.
                    while (arryPos + startPos < findTargetArry.Length
                           && findTargetArry[arryPos + startPos] == findArry[arryPos])
                    {
                        arryPos = arryPos + 1;
                        if (arryPos >= findLength)
                        {
                            ret = startPos;
                            break;
                        }
                    }
                }

                if (0 <= ret)
                {
                    break;
                }

                // 先頭のみ
                if (true == topFlg && FindOption.TopMatch == findOption)
                {
                    // With TopMatch the loop always stops here after the first attempt, since
                    // topFlg is still true at that point.
                    break;
                }

                // 途中から検索
                topFlg = false;
                // Any moves one byte on and tries again until the window ends.
                startPos = startPos + 1;
                if (startPos >= endPos)
                {
                    break;
                }
            }
            return ret;
        }
        #endregion

        #region IDisposable ƒƒ“ƒo

        /// <summary>
        /// <see cref="IDisposable"/> Dispose
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // All cleanup happens on the disposing path.
            if (disposing)
            {
                managed();
            }
        }

        /// <summary>
        /// <see cref="IDisposable"/> Dispose
        /// </summary>
        public void Dispose()
        {


            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private
        /// <summary>
        /// Dispose(bool)
        /// </summary>
        private void managed()
        {
            // Closes the file stream but leaves the field set; the inflated buffer is cleared only
            // by Close.
            if (null != _gzipfileStream)
            {
                _gzipfileStream.Close();
            }
        }

        #endregion
    }
}
