/*
 * Reads and writes HD600/HD700 .bin files in a fixed layout. The layout holds a header, the
 * schedule section handled through LoadSchedule/SaveSchedule, and a length-prefixed Deflate stream
 * carrying the same property block that DataFileNd400 uses. SaveBin picks the last accepted
 * size/version pair, compresses the block and writes the schedule, then stamps the header and
 * checksum last so the sum covers everything before it. LoadBin checks the minimum size, the
 * header and the checksum before reading the schedule, then inflates the property block. The
 * checksum position is tied to the 25040-byte body, so the bytes of a larger file past that point
 * are not summed.
 */
using System;
using System.IO;
using System.IO.Compression;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// HD600 / HD700 設定ファイル（.bin）の読み書き
    /// </summary>
    /// <remarks>
    /// HD600 の .bin の配置は元のコードのどこにもない（LoadBin/SaveBin の本体がない。v2.2x と HD700 は
    /// base.LoadBin/SaveBin を呼んでから DDNS などを足す）。以下はこのクラスが書いたファイルを読み戻す
    /// ための仮の配置で、実機が書いたファイルは読めない。元のコードに合わせたのは [0..3] のチェック
    /// フラグ・[4..5] のバージョン（FileFixedNum、CheckVerBin）、ファイルサイズ（CheckSizeBin：v1.0x
    /// 25040、v2.2x 27380、DDNS は 25040 から）、予約録画の部（LoadSchedule/SaveSchedule）だけ。
    /// 配置：[0..3] チェックフラグ、[4..5] ファイルバージョン、[8..11] ソフト版数（ビッグエンディアン）、
    /// [1024..] 予約録画の部（LoadSchedule/SaveSchedule が書く位置）、[8192..8195] 続くブロックの長さ（予約録画の部は 16 モードで 6048 まで）、
    /// [8196..25035) RecProperties の値取得テーブルの全プロパティ（ND400 と同じブロック：
    /// DataFileNd400.WritePropertiesNd4）を Deflate で縮めたもの（そのままでは 34KB ほどで収まらない）、
    /// [25036..25037] 先頭 25035 バイトのチェックサム（ND400 と同じ位置関係）。
    /// </remarks>
    public partial class DataFileCtrlHd600v10x
    {
        /// <summary>
        /// The checksum and property-end positions derive from this size even when a larger file
        /// size is chosen.
        /// </summary>
        private const int HD6_BODY_SIZE = 25040;
        private const int HD6_SCHEDULE_OFFSET = 1024;
        private const int HD6_PROPERTY_OFFSET = 8192;
        /// <summary>
        /// Works out to 25035: the sum covers bytes [0..25035) and is stored at HD6_BODY_SIZE - 4 =
        /// 25036.
        /// </summary>
        private const int HD6_PROPERTY_END = HD6_BODY_SIZE - 5;
        /// <summary>縮める前のブロックの上限</summary>
        private const int HD6_PROPERTY_MAX = 1 << 20;
        /// <summary>このクラスと派生クラスが受け付けるファイルサイズとバージョンの組</summary>
        private static readonly int[] s_hd6FileSizes = { HD6_BODY_SIZE, 27380 };
        /// <summary>
        /// Entry i pairs with entry i of s_hd6FileSizes; the two arrays must stay the same length.
        /// </summary>
        private static readonly ushort[] s_hd6FileVersions = { 0xFFFE, 0xFFFD };

        protected override unsafe int LoadBin(string fileName, RecProperties propRec)
        {
            byte[] data = null;
            int ret = ReadBinFile(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // Only a minimum is enforced; a 27380-byte file passes, and its bytes beyond 25040 are
            // not read by this method.
            if (HD6_BODY_SIZE > data.Length)
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            fixed (byte* p = data)
            {
                ret = ValidSetupFileBin(p, data.Length);
                if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
                {
                    return ret;
                }
                // Sums the first 25035 bytes and compares the result with the big-endian value at
                // offset 25036.
                ushort calcSum = SETUP_SumValue(p, (uint)HD6_PROPERTY_END);
                ushort fileSum = Endian(*(ushort*)(p + HD6_BODY_SIZE - 4));
                if (calcSum != fileSum)
                {
                    AppLog.Write(string.Format(null, "CheckSum Error! [Sum:0x{0:X04}][File:0x{1:X04}]", calcSum, fileSum));
                    return AppErr.ERR_SETUP_FILE_CHECKSUM;
                }
                // The schedule is read through a pointer while the buffer is still pinned; the
                // property block is read afterwards from the managed array.
                ret = LoadSchedule((DataFileHd600v10x.S_SETUP_SCHEDULEREC*)(p + HD6_SCHEDULE_OFFSET), propRec);
                if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
                {
                    return ret;
                }
            }
            try
            {
                // Big-endian 32-bit length of the compressed stream; bytes 00 00 12 34 mean 4660
                // compressed bytes starting at 8196.
                int len = (data[HD6_PROPERTY_OFFSET] << 24) | (data[HD6_PROPERTY_OFFSET + 1] << 16) | (data[HD6_PROPERTY_OFFSET + 2] << 8) | data[HD6_PROPERTY_OFFSET + 3];
                // A length that runs past the array makes this constructor throw, and the catch
                // below turns that into ERR_SETUP_FILE_INVALID_SETTING.
                using (MemoryStream packed = new MemoryStream(data, HD6_PROPERTY_OFFSET + 4, len))
                using (DeflateStream inflate = new DeflateStream(packed, CompressionMode.Decompress))
                using (MemoryStream block = new MemoryStream())
                {
                    inflate.CopyTo(block);
                    // Start 0 with the inflated length as end makes ReadPropertiesNd4 read the
                    // whole block, instead of using its ND400 header offset and 5-byte trailer.
                    DataFileNd400.ReadPropertiesNd4(block.ToArray(), propRec, 0, (int)block.Length);
                }
            }
            catch (Exception ex)
            {
                AppLog.Write(ex.ToString());
                return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// Requires at least 6 bytes, covering the header through the version at [4..5], before the
        /// pinned-buffer overload is called.
        /// </summary>
        protected override unsafe int ValidSetupFileBin(string strFileName)
        {
            byte[] data = null;
            int ret = ReadBinFile(strFileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            if (6 > data.Length)
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            fixed (byte* p = data)
            {
                return ValidSetupFileBin(p, data.Length);
            }
        }

        protected override unsafe int SaveBin(RecProperties propRec, string strFileName)
        {
            // 受け付ける組のうち最も新しいもの（v1.0x は 25040/0xFFFE、v2.2x は 27380/0xFFFD）
            int size = 0;
            ushort version = 0;
            // The loop keeps the last pair that passes, so when both pass, 27380/0xFFFD is used.
            for (int i = 0; i < s_hd6FileSizes.Length; i++)
            {
                if (AppErr.ERR_SETUP_FILE_NORMAL == CheckSizeBin(s_hd6FileSizes[i]) && AppErr.ERR_SETUP_FILE_NORMAL == CheckVerBin(s_hd6FileVersions[i]))
                {
                    size = s_hd6FileSizes[i];
                    version = s_hd6FileVersions[i];
                }
            }
            if (0 == size)
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }

            // A fresh zeroed buffer, so every byte not written below stays 0, including everything
            // after 25040 in the larger size.
            byte[] data = new byte[size];
            try
            {
                byte[] block = new byte[HD6_PROPERTY_MAX];
                // The block starts at offset 0 of the scratch buffer, and the whole buffer, zero
                // fill included, is compressed.
                DataFileNd400.WritePropertiesNd4(block, block.Length, propRec, 0);
                using (MemoryStream packed = new MemoryStream())
                {
                    // leaveOpen is true so disposing the DeflateStream flushes its final bytes
                    // while packed stays usable for Length and GetBuffer.
                    using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
                    {
                        deflate.Write(block, 0, block.Length);
                    }
                    // The length is stored big-endian so LoadBin can read it back in the same byte
                    // order.
                    int len = (int)packed.Length;
                    data[HD6_PROPERTY_OFFSET] = (byte)(len >> 24);
                    data[HD6_PROPERTY_OFFSET + 1] = (byte)(len >> 16);
                    data[HD6_PROPERTY_OFFSET + 2] = (byte)(len >> 8);
                    data[HD6_PROPERTY_OFFSET + 3] = (byte)len;
                    // ファイルに収まらなければ IndexOutOfRangeException（下で扱う）
                    Buffer.BlockCopy(packed.GetBuffer(), 0, data, HD6_PROPERTY_OFFSET + 4, len);
                    if (HD6_PROPERTY_OFFSET + 4 + len > HD6_PROPERTY_END)
                    {
                        throw new IndexOutOfRangeException();
                    }
                }
            }
            catch (ArgumentException)
            {
                // Buffer.BlockCopy reports a copy past the end of data with ArgumentException, so
                // an oversized compressed block also ends up here.
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            catch (IndexOutOfRangeException)
            {
                // 設定値がファイルに収まらない
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported as an invalid setting.
                AppLog.Write(ex.ToString());
                return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
            }
            fixed (byte* p = data)
            {
                // The schedule is written after the property block; the header and checksum come
                // after both, because the sum must include them.
                int ret = SaveSchedule(propRec, (DataFileHd600v10x.S_SETUP_SCHEDULEREC*)(p + HD6_SCHEDULE_OFFSET));
                if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
                {
                    return ret;
                }
                *(uint*)p = Endian((uint)DataFileHd600v10x.FileFixedNum.SETUP_CHKFLG);
                *(ushort*)(p + 4) = Endian(version);
                *(uint*)(p + 8) = Endian(GetSoftwareVersion());
                *(ushort*)(p + HD6_BODY_SIZE - 4) = Endian(SETUP_SumValue(p, (uint)HD6_PROPERTY_END));
            }
            // WriteBinary's status is returned as is.
            return WriteBinary(strFileName, data);
        }
    }
}
