/*
 * Base for setup files stored with every byte bit-inverted. WriteBinary inverts the buffer before
 * calling the base write. LoadBinNx4 reads the file, inverts it back, hands the pinned bytes to
 * the model's LoadBinCsvNx, and converts the result with DataFile.ToFileAccess. Version and length
 * checks compare against the abstract GetSoftwareVersion and GeFileSizeNx4, and SETUP_SumValue
 * computes a 16-bit ones'-complement checksum over a buffer in 32768-byte chunks.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public unsafe abstract class DataFileNx400 : DataFileCtrl
    {
        /// <summary>
        /// Receives the buffer already inverted back to stored values; the pointer is valid only
        /// during the call, because the array is pinned just around it.
        /// </summary>
        protected abstract int LoadBinCsvNx(void* pDat, int nFileSize, ref List<RecStructData> recProp, string model);
        protected abstract ushort GetSoftwareVersion();
        protected abstract int GeFileSizeNx4();
        protected abstract int SetupVerBin(void* pDat);
        protected abstract int ValidSetupFileBinCsv(byte* pFileBuf, int dwFileLen);

        /// <summary>
        /// ビット反転
        /// </summary>
        /// <param name="binFileName">書き込みファイルパス</param>
        /// <param name="buf">バッファ配列の先頭のポインタ</param>
        /// <param name="bufLen">バッファサイズ</param>
        /// <returns>処理結果</returns>
        protected override int WriteBinary(string binFileName, byte* buf, int bufLen)
        {
            int _status;

            for (int i = 0; i < bufLen; i++)
            {
                // Inverts the caller's buffer in place, so after the call the buffer holds the
                // on-disk form rather than the original values.
                buf[i] = (byte)~buf[i];
            }

            _status = base.WriteBinary(binFileName, buf, bufLen);
            return _status;
        }

        /// <summary>
        /// 設定ファイル（全バイト反転で格納）を CSV 変換用に読む。確認と値の取り出しは機種の LoadBinCsvNx が行う。
        /// 戻り値は DataFile.eRetFileAccess。
        /// </summary>
        public int LoadBinNx4(string fileName, ref List<RecStructData> recProp, string model)
        {
            byte[] data = null;
            int ret = ReadBinFile(fileName, ref data);
            // On a read failure the error code goes straight to ToFileAccess and no bytes are
            // touched.
            if (AppErr.ERR_SETUP_FILE_NORMAL == ret)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte)~data[i];
                }
                // Pins the array so its address stays fixed while LoadBinCsvNx reads through the
                // pointer.
                fixed (byte* p = data)
                {
                    ret = LoadBinCsvNx(p, data.Length, ref recProp, model);
                }
            }
            return DataFile.ToFileAccess(ret);
        }

        protected virtual int LoadBinNx(void* pDat, int nFileSize, RecProperties propRec)
        {
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected virtual int SaveBinNx(void* pDat, int nFileSize, RecProperties propRec)
        {
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Bitwise complement, the same operation used on file bytes; for example, 0x0000FFFF as a
        /// uint becomes 0xFFFF0000.
        /// </summary>
        protected int ReverseBits(int nValue)
        {
            return ~nValue;
        }

        protected uint ReverseBits(uint dwValue)
        {
            return ~dwValue;
        }

        /// <summary>
        /// Sums the per-chunk results of SETUP_getCksumBad, folds the carries and complements the
        /// total. Example: 70000 bytes gives chunks of 32768, 32768 and 4464 bytes at offsets 0,
        /// 32768 and 65536. A size of 0 skips the loop and returns 0xFFFF.
        /// </summary>
        protected virtual ushort SETUP_SumValue(byte* dataPtr, uint uiDataSize)
        {
            uint ukSum = 0;
            uint ukValue = 0;
            uint ukOffset = 0;

            if (uiDataSize != 0)
            {
                do
                {
                    // Each call gets at most 32768 bytes, or 16384 words split over two
                    // accumulators, so the sums stay near 16385 × 0xFFFF and fit in a uint.
                    if (uiDataSize <= 32768u)
                    {
                        ukValue = uiDataSize;
                    }
                    else
                    {
                        ukValue = 32768u;
                    }

                    ukSum += SETUP_getCksumBad((void*)(dataPtr + ukOffset), ukValue);
                    uiDataSize -= ukValue;
                    ukOffset += ukValue;
                } while (uiDataSize != 0);
            }

            // Folds the bits above bit 15 back into the low 16; the second fold in the return
            // catches any carry produced by this one.
            ukSum = (ukSum >> 16) + (ukSum & 0xffff);
            return (ushort)~((ukSum >> 16) + ukSum);
        }

        /// <summary>
        /// Returns the complemented 16-bit sum of nbytes at data, reading words in native byte
        /// order. SETUP_SumValue only calls it with nbytes of at least 1.
        /// </summary>
        protected ushort SETUP_getCksumBad(void* data, uint nbytes)
        {
            uint total = 0;
            uint shortAlignedBytes;
            byte* shortAlignedAddr = (byte*)data;
            // If the address is odd, the first byte counts as a high byte and the word loop starts
            // one byte later, so every ushort read falls on an even address.
            if (((long)data & 1) != 0)
            {
                /* we start at an odd byte address */
                total = (uint)(*(byte*)data) << 8;
                shortAlignedAddr = (byte*)data + 1;
                nbytes -= 1;
            }

            uint sum1, last, index;

            sum1 = 0;
            last = 0;
            index = 0;

            // Two accumulators take alternate words, two per pass: last takes words 0, 2, 4 and so
            // on, and sum1 takes words 1, 3, 5 and so on. With 5 words, loops = 4, passes at index
            // 0 and 2 add words 0 to 3, and the check below adds word 4 to total. With 1 word the
            // loop is skipped and that word is added below.
            shortAlignedBytes = nbytes >> 1;
            if (shortAlignedBytes >= 2)
            {
                uint loops = shortAlignedBytes - 1;
                do
                {
                    last = *(ushort*)((index * 2) + shortAlignedAddr) + last;
                    sum1 = *(ushort*)((index * 2) + shortAlignedAddr + 2) + sum1;
                    index += 2;
                }
                while (index < loops);
            }

            if (index < shortAlignedBytes)
            {
                total = *(ushort*)((index * 2) + shortAlignedAddr) + total;
            }

            total = sum1 + last + total;

            // A trailing odd byte is added as a low byte, unlike a leading odd byte, which is
            // shifted high.
            if ((nbytes & 1) != 0)
            {
                /* deal with last odd byte */
                total = *(nbytes + shortAlignedAddr - 1) + total;
            }

            total = (total >> 16) + (total & 0xffff);
            /* add overflow bits */
            /* here, the low 16 bits of total should be the checksum */
            return (ushort)~((total >> 16) + (total & 0xffff));
        }

        protected virtual ushort CheckSizeBinNx4(int len, ref string model)
        {
            // Only a 301916-byte file is recognised; any other length returns 0xffff and leaves
            // model unchanged.
            ushort retVal = 0xffff;

            if (301916 == len)
            {
                retVal = 0xFFF6; // NX100 NX400共通バージョン
                model = "NX400";
            }
            return retVal;
        }


        protected override int CheckVerBin(ushort fileVersion)
        {
            var errFileVersionWv520 = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            // GetSoftwareVersion returns a ushort here, so the full 16-bit value from the file
            // must match it exactly.
            if (GetSoftwareVersion() == fileVersion)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileVersionWv520;
        }

        protected override int CheckSizeBin(int len)
        {
            var errFileSizeWv520 = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            // Accepts only the single length the model reports, with no fallback to other lengths.
            if (GeFileSizeNx4() == len)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            return errFileSizeWv520;
        }

        // The management list of BIN data.
        protected List<RecStructData> m_fRecPropNx4;
    }
}
