/*
 * Reads, checks and writes settings files whose bytes are stored inverted on disk. ReadSetupFileNv
 * loads a file and flips every byte back. LoadBin and LoadBinNv3 then pin the buffer, check it
 * (through ValidSetupFileBin, or by known length, model and the version ushort at offset 4) and
 * pass it to LoadBinNv. SaveBin goes the other way. It picks the first size in s_nvFileSizes that
 * this class accepts, stamps the version at offset 4, and lets SaveBinNv copy every property into
 * fixed offsets. It then stores a checksum of the first NV_SUM_SIZE bytes at NV_SUM_OFFSET before
 * writing. The Nv* helpers each fetch one property value by id and index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    public partial class DataFileNv300
    {
        /// <summary>
        /// NV300/NV250 設定ファイルの既知のサイズ（CheckSizeBinNv3 の順）
        /// </summary>
        private static readonly int[] s_nvFileSizes = { 103256, 103268, 103300, 103304, 133832, 133836, 133912, 133916, 133920, 133924 };
        /// <summary>チェックサム対象のバイト数（LoadBinNv と同じ）</summary>
        private const int NV_SUM_SIZE = 103251;
        /// <summary>チェックサムの格納位置（LoadBinNv と同じ）</summary>
        private const int NV_SUM_OFFSET = 103252;

        /// <summary>
        /// 設定ファイルを読み込む（ファイルは全バイト反転で格納されている）
        /// </summary>
        protected override unsafe int LoadBin(string fileName, RecProperties propRec)
        {
            byte[] data = null;
            // On success, data holds the bytes already flipped back. A read failure code is
            // returned unchanged, before anything is validated.
            int ret = ReadSetupFileNv(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // Pinning stops the array from moving while raw pointers into it are used by the
            // validation and by LoadBinNv.
            fixed (byte* p = data)
            {
                ret = ValidSetupFileBin(p, data.Length);
                if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
                {
                    return ret;
                }
                // Any exception thrown while parsing is logged and reported as an invalid-setting
                // code, so callers only ever get AppErr codes from this method.
                try
                {
                    return LoadBinNv(p, data.Length, propRec);
                }
                catch (Exception ex)
                {
                    AppLog.Write(ex.ToString());
                    return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                }
            }
        }

        /// <summary>
        /// 設定ファイルを CSV 変換用に読む（model の既知サイズ・そのバージョン・チェックサムを確認し、LoadBinNv が
        /// 読んだ値を 1 値 1 件で recProp に加える）。戻り値は DataFile.eRetFileAccess。
        /// </summary>
        public unsafe int LoadBinNv3(string fileName, ref List<RecStructData> recProp, string model)
        {
            byte[] data = null;
            // Read failures are AppErr codes, so they are converted to eRetFileAccess like every
            // other result of this method.
            int ret = ReadSetupFileNv(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return DataFile.ToFileAccess(ret);
            }
            string fileModel = null;
            // The version and the model are derived from the file length alone. A length that
            // CheckSizeBinNv3 does not recognise yields UNKNOWN_HEADER_VER, which the next test
            // rejects.
            ushort ver = (ushort)CheckSizeBinNv3(data.Length, ref fileModel);
            // An unknown length and a length that belongs to a model other than the one requested
            // both count as a structure-size mismatch. This is decided before any byte of the
            // contents is read.
            if (AppConst.UNKNOWN_HEADER_VER == ver || model != fileModel)
            {
                return (int)DataFile.eRetFileAccess.ErrStructSize;
            }
            fixed (byte* p = data)
            {
                // The version stored in bytes 4–5, after the same Endian conversion SaveBin
                // applies when writing it, must equal the version implied by the length. A file of
                // the right size whose header carries another version is rejected as bad contents.
                if (ver != Endian(*(ushort*)(p + 4)))
                {
                    return (int)DataFile.eRetFileAccess.ErrFileReadContents;
                }
                try
                {
                    // RecordingProperties wraps recProp, so every value LoadBinNv reads ends up in
                    // the caller's list. A parse exception is logged and becomes the same
                    // invalid-setting code that LoadBin uses.
                    ret = LoadBinNv(p, data.Length, DataFile.RecordingProperties<RecPropertiesNv3V10x>(recProp));
                }
                catch (Exception ex)
                {
                    AppLog.Write(ex.ToString());
                    ret = AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                }
            }
            // Both success and AppErr failures are mapped to eRetFileAccess here. The size and
            // version failures above already return eRetFileAccess values directly.
            return DataFile.ToFileAccess(ret);
        }

        /// <summary>
        /// 設定ファイルのバージョンとサイズを判定する
        /// </summary>
        protected override unsafe int ValidSetupFileBin(string strFileName)
        {
            byte[] data = null;
            // The read also flips the bytes back, so the checks below see the same contents
            // LoadBin would see.
            int ret = ReadSetupFileNv(strFileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // A ushort at offset 4, where SaveBin writes the version, needs at least 6 bytes.
            // Shorter files are rejected here before the pointer overload sees them.
            if (6 > data.Length)
            {
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            fixed (byte* p = data)
            {
                return ValidSetupFileBin(p, data.Length);
            }
        }

        /// <summary>
        /// 設定ファイルを書き出す（このクラスが受け付ける最小の既知サイズ・そのバージョンで）
        /// </summary>
        protected override unsafe int SaveBin(RecProperties propRec, string strFileName)
        {
            int size = 0;
            ushort version = 0;
            // s_nvFileSizes is in ascending order, so the first accepted entry is the smallest
            // size this class takes. For example, if CheckSizeBin rejected 103256 and 103268 but
            // accepted 103300 and the version CheckSizeBinNv3 maps it to, the file would be
            // written as 103300 bytes with that version.
            foreach (int len in s_nvFileSizes)
            {
                string model = null;
                ushort ver = (ushort)CheckSizeBinNv3(len, ref model);
                // A size is chosen only when both the length and the version derived from it pass
                // this class's checks. The model out-value is not used here.
                if (AppErr.ERR_SETUP_FILE_NORMAL == CheckSizeBin(len) && AppErr.ERR_SETUP_FILE_NORMAL == CheckVerBin(ver))
                {
                    size = len;
                    version = ver;
                    break;
                }
            }
            // When no known size passes both checks, nothing is written and the version-mismatch
            // code is returned.
            if (0 == size)
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }

            // A new array is all zeros, so every byte SaveBinNv does not set (gaps between fields,
            // and everything past the checksum up to the chosen size) is written as 0.
            byte[] data = new byte[size];
            fixed (byte* p = data)
            {
                // The version goes into bytes 4–5 before the content, and SaveBinNv never writes
                // to bytes 4–5. If a property lookup throws, the error is logged and an
                // invalid-setting code is returned with nothing written to disk.
                try
                {
                    *(ushort*)(p + 4) = Endian(version);
                    SaveBinNv(p, propRec);
                }
                catch (Exception ex)
                {
                    AppLog.Write(ex.ToString());
                    return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
                }
                *(ushort*)(p + NV_SUM_OFFSET) = Endian(SETUP_SumValue(p, NV_SUM_SIZE));
                // The checksum written just before this step is computed after all the content is
                // in place. It covers bytes 0 to 103250, and 103250 is the last byte SaveBinNv
                // fills. It is stored at 103252–103253, outside the summed range, so it never sums
                // itself.
                return WriteBinary(strFileName, p, size);
            }
        }

        /// <summary>
        /// ファイルを読み込み、反転を戻す
        /// </summary>
        private int ReadSetupFileNv(string fileName, ref byte[] data)
        {
            // If the read fails, the method returns before flipping, and the caller must not use
            // data.
            int ret = ReadBinFile(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // Each byte is replaced by its bitwise complement, for example 0x00 becomes 0xFF and
            // 0x5A becomes 0xA5. Applying it twice restores the original, so the same step both
            // decodes and encodes.
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)~data[i];
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// LoadBinNv と同じ配置で設定値を書き込む
        /// </summary>
        private unsafe void SaveBinNv(void* pDat, RecProperties propRec)
        {
            // Every write narrows the property value: (byte) keeps the low 8 bits (300 becomes 44)
            // and (ushort) keeps the low 16 (70000 becomes 4464). Most loops anchor a pointer a
            // few bytes into each record and reach back with negative indexes, so a record's first
            // field can sit before the anchor. The loops are do-while, so each runs its full fixed
            // count.
            int i;
            int j;
            int k;
            ((byte*)pDat)[8] = (byte)NvInt(propRec, 477);
            ((byte*)pDat)[9] = (byte)NvInt(propRec, 478);
            ((byte*)pDat)[10] = (byte)NvInt(propRec, 479);
            ((byte*)pDat)[11] = (byte)NvInt(propRec, 480);
            *(ushort*)((byte*)pDat + 6) = (ushort)NvInt(propRec, 481);
            ((byte*)pDat)[12] = (byte)NvInt(propRec, 461);
            ((byte*)pDat)[16] = (byte)NvInt(propRec, 20);
            ((byte*)pDat)[17] = (byte)NvInt(propRec, 22);
            ((byte*)pDat)[18] = (byte)NvInt(propRec, 441);
            ((byte*)pDat)[19] = (byte)(NvBool(propRec, 483) ? 1 : 0);
            ((byte*)pDat)[20] = (byte)NvInt(propRec, 26);
            // Ten 32-byte records of ushorts. Record i starts at 24 + 32i, with fields at +0..+9
            // and +16..+25. For example, record 9's last ushort sits at 312 + 24 = 336–337, and
            // bytes +10..+15 stay zero.
            i = 0;
            sbyte* pAt26 = (sbyte*)pDat + 26;
            do
            {
                *(ushort*)(pAt26 - 2) = Endian((ushort)NvInt(propRec, 27, i));
                *(ushort*)pAt26 = Endian((ushort)NvInt(propRec, 28, i));
                *(ushort*)(pAt26 + 2) = Endian((ushort)NvInt(propRec, 29, i));
                *(ushort*)(pAt26 + 4) = Endian((ushort)NvInt(propRec, 30, i));
                *(ushort*)(pAt26 + 6) = Endian((ushort)NvInt(propRec, 31, i));
                *(ushort*)(pAt26 + 14) = Endian((ushort)NvInt(propRec, 32, i));
                *(ushort*)(pAt26 + 16) = Endian((ushort)NvInt(propRec, 33, i));
                *(ushort*)(pAt26 + 18) = Endian((ushort)NvInt(propRec, 34, i));
                *(ushort*)(pAt26 + 20) = Endian((ushort)NvInt(propRec, 35, i));
                *(ushort*)(pAt26 + 22) = Endian((ushort)NvInt(propRec, 36, i));
                i++;
                pAt26 += 32;
            } while (i < 10);
            ((byte*)pDat)[344] = (byte)NvInt(propRec, 462);
            ((byte*)pDat)[345] = (byte)NvInt(propRec, 482);
            ((byte*)pDat)[346] = (byte)NvInt(propRec, 463);
            i = 0;
            // 64 records of 376 bytes each, with record i starting at 349 + 376i. Record 63 starts
            // at 24037, and its last string ends at 24037 + 339 + 33 = 24409. That is just before
            // the 7-byte block at 24412.
            sbyte* pAt350 = (sbyte*)pDat + 350;
            do
            {
                ((byte*)pAt350)[-1] = (byte)NvInt(propRec, 484, i);
                ((byte*)pAt350)[0] = (byte)NvInt(propRec, 485, i);
                ((byte*)pAt350)[1] = (byte)NvInt(propRec, 486, i);
                // String fields have a fixed byte width. The text is cut or zero-padded to 33
                // bytes here, and to 256 bytes in the next string field.
                SetStringUtf8((byte*)pAt350 + 2, 33, NvString(propRec, 487, i));
                ((byte*)pAt350)[35] = (byte)NvInt(propRec, 494, i);
                *(ushort*)(pAt350 + 36) = Endian((ushort)NvInt(propRec, 488, i));
                SetStringUtf8((byte*)pAt350 + 38, 256, NvString(propRec, 489, i));
                byte[] bytes6 = new byte[6];
                // NvBytes always returns exactly 6 bytes (padded or cut by FitBytes), so the copy
                // below always writes +294..+299 of the record.
                bytes6 = NvBytes(6, propRec, 490, i);
                j = 0;
                if (0 < bytes6.GetLength(0))
                {
                    sbyte* pBytesSrc = pAt350 + 294;
                    do
                    {
                        ((byte*)pBytesSrc)[j] = bytes6[j];
                        j++;
                    } while (j < bytes6.GetLength(0));
                }
                *(ushort*)(pAt350 + 300) = Endian((ushort)NvInt(propRec, 491, i));
                SetStringUtf8((byte*)pAt350 + 302, 33, NvString(propRec, 492, i));
                SetStringUtf8((byte*)pAt350 + 338, 33, NvString(propRec, 493, i));
                i++;
                pAt350 += 376;
            } while (i < 64);
            i = 0;
            // Seven single bytes, one per index, at 24412..24418.
            sbyte* pAt24412 = (sbyte*)pDat + 24412;
            do
            {
                ((byte*)pAt24412)[i] = (byte)NvInt(propRec, 495, i);
                i++;
            } while (i < 7);
            i = 0;
            // Three 12-byte records starting at 24420 + 12i, using bytes +0, +1, +2, +4, +5, +8
            // and +9. For example, record 2 writes 24444, 24445, 24446, 24448, 24449, 24452 and
            // 24453.
            sbyte* pAt24421 = (sbyte*)pDat + 24421;
            do
            {
                ((byte*)pAt24421)[-1] = (byte)NvInt(propRec, 496, i);
                ((byte*)pAt24421)[0] = (byte)NvInt(propRec, 497, i);
                ((byte*)pAt24421)[1] = (byte)NvInt(propRec, 498, i);
                ((byte*)pAt24421)[3] = (byte)NvInt(propRec, 499, i);
                ((byte*)pAt24421)[4] = (byte)NvInt(propRec, 500, i);
                ((byte*)pAt24421)[7] = (byte)NvInt(propRec, 501, i);
                ((byte*)pAt24421)[8] = (byte)NvInt(propRec, 502, i);
                i++;
                pAt24421 += 12;
            } while (i < 3);
            i = 0;
            // Two outer records of 156 bytes, indexed by i. Each has 7 bytes (id 503) at anchor −
            // 8, two bytes at anchor and anchor + 1, then two 72-byte groups (j) of three entries
            // (k). For i = 0 the head is 24456..24462, and the groups start at 24469 and 24541.
            sbyte* pAt24464 = (sbyte*)pDat + 24464;
            do
            {
                j = 0;
                sbyte* pHead = pAt24464 - 8;
                do
                {
                    ((byte*)pHead)[j] = (byte)NvInt(propRec, 503, i, j);
                    j++;
                } while (j < 7);
                ((byte*)pAt24464)[0] = (byte)NvInt(propRec, 504, i);
                ((byte*)pAt24464)[1] = (byte)NvInt(propRec, 505, i);
                j = 0;
                sbyte* pGroup = pAt24464 + 5;
                do
                {
                    k = 0;
                    // Entry k sits at group + 12k and writes two field sets 36 bytes apart:
                    // offsets −1..8 and 35..44. Entry sets 0, 12 and 24 fill the group's first 36
                    // bytes, and their second sets fill the next 36, so entries never overlap. The
                    // last entry of the last group (i = 1, j = 1, k = 2) is anchored at 24721 and
                    // ends at 24765.
                    sbyte* pEntry = pGroup;
                    do
                    {
                        ((byte*)pEntry)[-1] = (byte)NvInt(propRec, 506, i, j, k);
                        ((byte*)pEntry)[0] = (byte)NvInt(propRec, 507, i, j, k);
                        ((byte*)pEntry)[1] = (byte)NvInt(propRec, 508, i, j, k);
                        ((byte*)pEntry)[3] = (byte)NvInt(propRec, 509, i, j, k);
                        ((byte*)pEntry)[4] = (byte)NvInt(propRec, 510, i, j, k);
                        ((byte*)pEntry)[7] = (byte)NvInt(propRec, 511, i, j, k);
                        ((byte*)pEntry)[8] = (byte)NvInt(propRec, 512, i, j, k);
                        ((byte*)pEntry)[35] = (byte)NvInt(propRec, 513, i, j, k);
                        ((byte*)pEntry)[36] = (byte)NvInt(propRec, 514, i, j, k);
                        ((byte*)pEntry)[37] = (byte)NvInt(propRec, 515, i, j, k);
                        ((byte*)pEntry)[39] = (byte)NvInt(propRec, 516, i, j, k);
                        ((byte*)pEntry)[40] = (byte)NvInt(propRec, 517, i, j, k);
                        ((byte*)pEntry)[43] = (byte)NvInt(propRec, 518, i, j, k);
                        ((byte*)pEntry)[44] = (byte)NvInt(propRec, 519, i, j, k);
                        k++;
                        pEntry += 12;
                    } while (k < 3);
                    j++;
                    pGroup += 72;
                } while (j < 2);
                i++;
                pAt24464 += 156;
            } while (i < 2);
            *(ushort*)((byte*)pDat + 24768) = Endian((ushort)NvInt(propRec, 520));
            ((byte*)pDat)[24770] = (byte)NvInt(propRec, 521);
            i = 0;
            // 32 records of 8 bytes: a ushort at 24772 + 8i, then six bytes. Record 31's last byte
            // is 25027, just before the single bytes at 25028.
            sbyte* pAt24774 = (sbyte*)pDat + 24774;
            do
            {
                *(ushort*)(pAt24774 - 2) = Endian((ushort)NvInt(propRec, 522, i));
                ((byte*)pAt24774)[0] = (byte)NvInt(propRec, 523, i);
                ((byte*)pAt24774)[1] = (byte)NvInt(propRec, 524, i);
                ((byte*)pAt24774)[2] = (byte)NvInt(propRec, 525, i);
                ((byte*)pAt24774)[3] = (byte)NvInt(propRec, 526, i);
                ((byte*)pAt24774)[4] = (byte)NvInt(propRec, 527, i);
                ((byte*)pAt24774)[5] = (byte)NvInt(propRec, 528, i);
                i++;
                pAt24774 += 8;
            } while (i < 32);
            ((byte*)pDat)[25028] = (byte)NvInt(propRec, 529);
            ((byte*)pDat)[25029] = (byte)NvInt(propRec, 530);
            ((byte*)pDat)[25030] = (byte)NvInt(propRec, 531);
            ((byte*)pDat)[25031] = (byte)NvInt(propRec, 532);
            ((byte*)pDat)[25032] = (byte)NvInt(propRec, 533);
            ((byte*)pDat)[25036] = (byte)NvInt(propRec, 534);
            ((byte*)pDat)[25037] = (byte)NvInt(propRec, 535);
            ((byte*)pDat)[25038] = (byte)NvInt(propRec, 536);
            i = 0;
            // 32 records of 132 bytes. Each has two bytes at anchor − 1 and anchor, then 32
            // four-byte items from anchor + 3, each with a byte at +0 and a ushort at +2. Item
            // 31's ushort ends at anchor + 130, so record 31 (anchor 29133) ends at 29263, just
            // before 29264.
            sbyte* pAt25041 = (sbyte*)pDat + 25041;
            do
            {
                ((byte*)pAt25041)[-1] = (byte)NvInt(propRec, 537, i);
                ((byte*)pAt25041)[0] = (byte)NvInt(propRec, 538, i);
                j = 0;
                sbyte* pItem25041 = pAt25041 + 3;
                do
                {
                    ((byte*)pItem25041)[0] = (byte)NvInt(propRec, 539, i, j);
                    *(ushort*)(pItem25041 + 2) = Endian((ushort)NvInt(propRec, 540, i, j));
                    j++;
                    pItem25041 += 4;
                } while (j < 32);
                i++;
                pAt25041 += 132;
            } while (i < 32);
            ((byte*)pDat)[29264] = (byte)NvInt(propRec, 541);
            ((byte*)pDat)[29265] = (byte)NvInt(propRec, 542);
            ((byte*)pDat)[29266] = (byte)NvInt(propRec, 543);
            i = 0;
            // Same 132-byte record shape as the previous table, at a new base with ids 544–547.
            // Record 31 ends at 33491, just before the single bytes at 33492.
            sbyte* pAt29269 = (sbyte*)pDat + 29269;
            do
            {
                ((byte*)pAt29269)[-1] = (byte)NvInt(propRec, 544, i);
                ((byte*)pAt29269)[0] = (byte)NvInt(propRec, 545, i);
                j = 0;
                sbyte* pItem29269 = pAt29269 + 3;
                do
                {
                    ((byte*)pItem29269)[0] = (byte)NvInt(propRec, 546, i, j);
                    *(ushort*)(pItem29269 + 2) = Endian((ushort)NvInt(propRec, 547, i, j));
                    j++;
                    pItem29269 += 4;
                } while (j < 32);
                i++;
                pAt29269 += 132;
            } while (i < 32);
            ((byte*)pDat)[33492] = (byte)NvInt(propRec, 548);
            ((byte*)pDat)[33493] = (byte)NvInt(propRec, 549);
            ((byte*)pDat)[33494] = (byte)NvInt(propRec, 550);
            i = 0;
            // Same record shape again, but with 128 records: record 127 is anchored at 33497 + 127
            // × 132 = 50261 and ends at 50391, just before 50392.
            sbyte* pAt33497 = (sbyte*)pDat + 33497;
            do
            {
                ((byte*)pAt33497)[-1] = (byte)NvInt(propRec, 551, i);
                ((byte*)pAt33497)[0] = (byte)NvInt(propRec, 552, i);
                j = 0;
                sbyte* pItem33497 = pAt33497 + 3;
                do
                {
                    ((byte*)pItem33497)[0] = (byte)NvInt(propRec, 553, i, j);
                    *(ushort*)(pItem33497 + 2) = Endian((ushort)NvInt(propRec, 554, i, j));
                    j++;
                    pItem33497 += 4;
                } while (j < 32);
                i++;
                pAt33497 += 132;
            } while (i < 128);
            ((byte*)pDat)[50392] = (byte)NvInt(propRec, 555);
            ((byte*)pDat)[50393] = (byte)NvInt(propRec, 557);
            ((byte*)pDat)[50394] = (byte)NvInt(propRec, 558);
            i = 0;
            // Fourth table of this shape, 32 records with ids 559–562. Record 31 ends at 54619,
            // just before the block at 54620.
            sbyte* pAt50397 = (sbyte*)pDat + 50397;
            do
            {
                ((byte*)pAt50397)[-1] = (byte)NvInt(propRec, 559, i);
                ((byte*)pAt50397)[0] = (byte)NvInt(propRec, 560, i);
                j = 0;
                sbyte* pItem50397 = pAt50397 + 3;
                do
                {
                    ((byte*)pItem50397)[0] = (byte)NvInt(propRec, 561, i, j);
                    *(ushort*)(pItem50397 + 2) = Endian((ushort)NvInt(propRec, 562, i, j));
                    j++;
                    pItem50397 += 4;
                } while (j < 32);
                i++;
                pAt50397 += 132;
            } while (i < 32);
            ((byte*)pDat)[54620] = (byte)NvInt(propRec, 563);
            ((byte*)pDat)[54621] = (byte)NvInt(propRec, 564);
            *(ushort*)((byte*)pDat + 54622) = Endian((ushort)NvInt(propRec, 565));
            ((byte*)pDat)[54624] = (byte)NvInt(propRec, 566);
            ((byte*)pDat)[54625] = (byte)NvInt(propRec, 567);
            i = 0;
            // 32 strings, each 49 bytes, on a 52-byte stride. The three bytes after each string
            // stay zero. The last string covers 56240..56288.
            sbyte* pAt54628 = (sbyte*)pDat + 54628;
            do
            {
                SetStringUtf8((byte*)pAt54628, 49, NvString(propRec, 568, i));
                i++;
                pAt54628 += 52;
            } while (i < 32);
            ((byte*)pDat)[56292] = (byte)NvInt(propRec, 569);
            ((byte*)pDat)[56293] = (byte)NvInt(propRec, 570);
            ((byte*)pDat)[56294] = (byte)(NvBool(propRec, 572) ? 1 : 0);
            i = 0;
            // 32 single bytes at 56296..56327, indexed directly from the fixed base.
            sbyte* pAt56296 = (sbyte*)pDat + 56296;
            do
            {
                ((byte*)pAt56296)[i] = (byte)NvInt(propRec, 573, i);
                i++;
            } while (i < 32);
            ((byte*)pDat)[56328] = (byte)(NvBool(propRec, 574) ? 1 : 0);
            ((byte*)pDat)[56329] = (byte)(NvBool(propRec, 575) ? 1 : 0);
            ((byte*)pDat)[56330] = (byte)(NvBool(propRec, 576) ? 1 : 0);
            ((byte*)pDat)[56331] = (byte)(NvBool(propRec, 577) ? 1 : 0);
            ((byte*)pDat)[56332] = (byte)NvInt(propRec, 578);
            ((byte*)pDat)[56333] = (byte)(NvBool(propRec, 579) ? 1 : 0);
            ((byte*)pDat)[56334] = (byte)(NvBool(propRec, 580) ? 1 : 0);
            ((byte*)pDat)[56335] = (byte)(NvBool(propRec, 581) ? 1 : 0);
            ((byte*)pDat)[56336] = (byte)(NvBool(propRec, 582) ? 1 : 0);
            ((byte*)pDat)[56337] = (byte)(NvBool(propRec, 583) ? 1 : 0);
            ((byte*)pDat)[56338] = (byte)(NvBool(propRec, 584) ? 1 : 0);
            ((byte*)pDat)[56339] = (byte)(NvBool(propRec, 585) ? 1 : 0);
            i = 0;
            // 31 flags at 56340..56370, each stored as 1 for true and 0 for false.
            sbyte* pAt56340 = (sbyte*)pDat + 56340;
            do
            {
                ((byte*)pAt56340)[i] = (byte)(NvBool(propRec, 586, i) ? 1 : 0);
                i++;
            } while (i < 31);
            ((byte*)pDat)[56372] = (byte)NvInt(propRec, 587);
            ((byte*)pDat)[56373] = (byte)NvInt(propRec, 588);
            ((byte*)pDat)[56374] = (byte)(NvBool(propRec, 589) ? 1 : 0);
            *(ushort*)((byte*)pDat + 56376) = Endian((ushort)NvInt(propRec, 590));
            *(ushort*)((byte*)pDat + 56378) = Endian((ushort)NvInt(propRec, 591));
            byte[] leadBytes = new byte[4];
            byte[] midBytes = new byte[4];
            byte[] tailBytes = new byte[4];
            i = 0;
            // Two 16-byte records anchored at 56392 + 16i. Three 4-byte arrays go at anchor − 12,
            // − 8 and − 4, and a flag at the anchor. For i = 0 that is 56380, 56384 and 56388 with
            // the flag at 56392. NvBytes pads or cuts each array to 4 bytes, so indexing j = 0..3
            // stays in range.
            sbyte* pAt56392 = (sbyte*)pDat + 56392;
            do
            {
                leadBytes = NvBytes(4, propRec, 592, i);
                midBytes = NvBytes(4, propRec, 593, i);
                tailBytes = NvBytes(4, propRec, 594, i);
                j = 0;
                do
                {
                    ((byte*)pAt56392)[j - 8 - 4] = leadBytes[j];
                    ((byte*)pAt56392)[j - 8] = midBytes[j];
                    ((byte*)pAt56392)[j - 8 + 4] = tailBytes[j];
                    j++;
                } while (j < 4);
                ((byte*)pAt56392)[0] = (byte)(NvBool(propRec, 595, i) ? 1 : 0);
                i++;
                pAt56392 += 16;
            } while (i < 2);
            ((byte*)pDat)[56412] = (byte)(NvBool(propRec, 596) ? 1 : 0);
            ((byte*)pDat)[56413] = (byte)NvInt(propRec, 597);
            byte[] headBytes = new byte[64];
            // Both arrays come back padded or cut to exactly 64 bytes. The loop places them back
            // to back at 56416..56479 and 56480..56543.
            headBytes = NvBytes(64, propRec, 598);
            byte[] bodyBytes = new byte[64];
            bodyBytes = NvBytes(64, propRec, 599);
            j = 0;
            do
            {
                *((byte*)pDat + j - 64 + 56480) = headBytes[j];
                *((byte*)pDat + j + 56480) = bodyBytes[j];
                j++;
            } while (j < 64);
            ((byte*)pDat)[56544] = (byte)NvInt(propRec, 600);
            // Fixed-width text fields follow. Each SetStringUtf8 call fills its whole width, so
            // neighbouring fields are never touched.
            SetStringUtf8((byte*)pDat + 56548, 64, NvString(propRec, 601));
            SetStringUtf8((byte*)pDat + 56612, 64, NvString(propRec, 602));
            SetStringUtf8((byte*)pDat + 56676, 256, NvString(propRec, 603));
            ((byte*)pDat)[56932] = (byte)NvInt(propRec, 604);
            ((byte*)pDat)[56933] = (byte)(NvBool(propRec, 605) ? 1 : 0);
            ((byte*)pDat)[56934] = (byte)(NvBool(propRec, 606) ? 1 : 0);
            ((byte*)pDat)[56935] = (byte)(NvBool(propRec, 607) ? 1 : 0);
            *(ushort*)((byte*)pDat + 56940) = Endian((ushort)NvInt(propRec, 608));
            ((byte*)pDat)[56942] = (byte)NvInt(propRec, 609);
            SetStringUtf8((byte*)pDat + 56948, 512, NvString(propRec, 610));
            SetStringUtf8((byte*)pDat + 57460, 512, NvString(propRec, 611));
            *(ushort*)((byte*)pDat + 57972) = Endian((ushort)NvInt(propRec, 612));
            ((byte*)pDat)[57974] = (byte)NvInt(propRec, 613);
            SetStringUtf8((byte*)pDat + 57980, 512, NvString(propRec, 614));
            SetStringUtf8((byte*)pDat + 58492, 512, NvString(propRec, 615));
            *(ushort*)((byte*)pDat + 59004) = Endian((ushort)NvInt(propRec, 616));
            ((byte*)pDat)[59006] = (byte)NvInt(propRec, 617);
            SetStringUtf8((byte*)pDat + 59012, 256, NvString(propRec, 618));
            *(ushort*)((byte*)pDat + 59268) = Endian((ushort)NvInt(propRec, 619));
            ((byte*)pDat)[59270] = (byte)NvInt(propRec, 620);
            ((byte*)pDat)[59271] = (byte)NvInt(propRec, 621);
            SetStringUtf8((byte*)pDat + 59272, 256, NvString(propRec, 622));
            SetStringUtf8((byte*)pDat + 59528, 256, NvString(propRec, 623));
            SetStringUtf8((byte*)pDat + 59784, 33, NvString(propRec, 624));
            SetStringUtf8((byte*)pDat + 59820, 33, NvString(propRec, 625));
            SetStringUtf8((byte*)pDat + 59856, 128, NvString(propRec, 626));
            j = 0;
            sbyte* pAt60240 = (sbyte*)pDat + 60240;
            do
            {
                // Four 260-byte records: a 256-byte string at anchor − 256, then two bytes at the
                // anchor. For j = 0 the string is 59984..60239. Record 3's bytes at 61020 and
                // 61021 end just before the ushort at 61024.
                SetStringUtf8((byte*)pAt60240 - 256, 256, NvString(propRec, 627, j));
                ((byte*)pAt60240)[0] = (byte)NvInt(propRec, 628, j);
                ((byte*)pAt60240)[1] = (byte)NvInt(propRec, 629, j);
                j++;
                pAt60240 += 260;
            } while (j < 4);
            *(ushort*)((byte*)pDat + 61024) = Endian((ushort)NvInt(propRec, 630));
            ((byte*)pDat)[61026] = (byte)NvInt(propRec, 631);
            k = 0;
            sbyte* pAt61028 = (sbyte*)pDat + 61028;
            do
            {
                // Eight adjacent 256-byte strings with no gaps, covering 61028..63075.
                SetStringUtf8((byte*)pAt61028, 256, NvString(propRec, 632, k));
                k++;
                pAt61028 += 256;
            } while (k < 8);
            ((byte*)pDat)[63076] = (byte)(NvBool(propRec, 633) ? 1 : 0);
            SetStringUtf8((byte*)pDat + 63080, 256, NvString(propRec, 634));
            SetStringUtf8((byte*)pDat + 63336, 256, NvString(propRec, 635));
            SetStringUtf8((byte*)pDat + 63592, 33, NvString(propRec, 636));
            SetStringUtf8((byte*)pDat + 63628, 256, NvString(propRec, 637));
            SetStringUtf8((byte*)pDat + 63884, 256, NvString(propRec, 638));
            SetStringUtf8((byte*)pDat + 64140, 256, NvString(propRec, 639));
            SetStringUtf8((byte*)pDat + 64396, 256, NvString(propRec, 640));
            SetStringUtf8((byte*)pDat + 64652, 33, NvString(propRec, 641));
            SetStringUtf8((byte*)pDat + 64688, 33, NvString(propRec, 642));
            ((byte*)pDat)[64724] = (byte)NvInt(propRec, 643);
            SetStringUtf8((byte*)pDat + 64728, 256, NvString(propRec, 644));
            ((byte*)pDat)[64984] = (byte)NvInt(propRec, 645);
            ((byte*)pDat)[64988] = (byte)NvInt(propRec, 646);
            ((byte*)pDat)[64989] = (byte)NvInt(propRec, 647);
            ((byte*)pDat)[64992] = (byte)NvInt(propRec, 648);
            *(ushort*)((byte*)pDat + 64994) = Endian((ushort)NvInt(propRec, 649));
            SetStringUtf8((byte*)pDat + 64996, 256, NvString(propRec, 650));
            SetStringUtf8((byte*)pDat + 65252, 256, NvString(propRec, 651));
            ((byte*)pDat)[65508] = (byte)(NvBool(propRec, 652) ? 1 : 0);
            ((byte*)pDat)[65509] = (byte)(NvBool(propRec, 653) ? 1 : 0);
            ((byte*)pDat)[65510] = (byte)NvInt(propRec, 654);
            ((byte*)pDat)[65511] = (byte)(NvBool(propRec, 655) ? 1 : 0);
            ((byte*)pDat)[65512] = (byte)(NvBool(propRec, 656) ? 1 : 0);
            // Four records indexed by i. Seven flags sit at 65516 + 8i, and each record has 32
            // flags on a 4-byte stride. The flag pointer carries over between records, so record
            // i's flags start at 65548 + 128i. The last flag is 65548 + 384 + 124 = 66056.
            sbyte* pAt65517 = (sbyte*)pDat + 65517;
            sbyte* pAt65548 = (sbyte*)pDat + 65548;
            i = 0;
            do
            {
                ((byte*)pAt65517)[-1] = (byte)(NvBool(propRec, 657, i) ? 1 : 0);
                ((byte*)pAt65517)[0] = (byte)(NvBool(propRec, 658, i) ? 1 : 0);
                ((byte*)pAt65517)[1] = (byte)(NvBool(propRec, 659, i) ? 1 : 0);
                ((byte*)pAt65517)[2] = (byte)(NvBool(propRec, 660, i) ? 1 : 0);
                ((byte*)pAt65517)[3] = (byte)(NvBool(propRec, 661, i) ? 1 : 0);
                ((byte*)pAt65517)[4] = (byte)(NvBool(propRec, 662, i) ? 1 : 0);
                ((byte*)pAt65517)[5] = (byte)(NvBool(propRec, 663, i) ? 1 : 0);
                j = 0;
                sbyte* pFlag = pAt65548;
                do
                {
                    ((byte*)pFlag)[0] = (byte)(NvBool(propRec, 664, i, j) ? 1 : 0);
                    j++;
                    pFlag += 4;
                } while (j < 32);
                i++;
                pAt65517 += 8;
                pAt65548 = pFlag;
            } while (i < 4);
            // These fields pass index 0 explicitly, unlike the single values elsewhere, so they
            // read element 0 of ids 665–669.
            SetStringUtf8((byte*)pDat + 66060, 33, NvString(propRec, 665, 0));
            SetStringUtf8((byte*)pDat + 66096, 33, NvString(propRec, 666, 0));
            ((byte*)pDat)[66132] = (byte)(NvBool(propRec, 667, 0) ? 1 : 0);
            ((byte*)pDat)[66133] = (byte)NvInt(propRec, 668, 0);
            ((byte*)pDat)[66134] = (byte)NvInt(propRec, 669, 0);
            i = 0;
            // 16 records of 76 bytes: a 33-byte string at anchor − 36, another at the anchor, then
            // three bytes at +36..+38. Record 15 is anchored at 67312 and ends at 67350.
            sbyte* pAt66172 = (sbyte*)pDat + 66172;
            do
            {
                SetStringUtf8((byte*)pAt66172 - 36, 33, NvString(propRec, 670, i));
                SetStringUtf8((byte*)pAt66172, 33, NvString(propRec, 671, i));
                ((byte*)pAt66172)[36] = (byte)(NvBool(propRec, 672, i) ? 1 : 0);
                ((byte*)pAt66172)[37] = (byte)NvInt(propRec, 673, i);
                ((byte*)pAt66172)[38] = (byte)NvInt(propRec, 674, i);
                i++;
                pAt66172 += 76;
            } while (i < 16);
            SetStringUtf8((byte*)pDat + 67352, 33, NvString(propRec, 675));
            SetStringUtf8((byte*)pDat + 67388, 33, NvString(propRec, 676));
            i = 0;
            sbyte* pAt67488 = (sbyte*)pDat + 67488;
            do
            {
                // Eight 68-byte records: a 64-byte string just before the anchor, then a flag and
                // two bytes. Record 7's last byte is 67966.
                SetStringUtf8((byte*)pAt67488 - 64, 64, NvString(propRec, 677, i));
                ((byte*)pAt67488)[0] = (byte)(NvBool(propRec, 678, i) ? 1 : 0);
                ((byte*)pAt67488)[1] = (byte)NvInt(propRec, 679, i);
                ((byte*)pAt67488)[2] = (byte)NvInt(propRec, 680, i);
                i++;
                pAt67488 += 68;
            } while (i < 8);
            ((byte*)pDat)[67968] = (byte)NvInt(propRec, 681);
            ((byte*)pDat)[67969] = (byte)NvInt(propRec, 682);
            ((byte*)pDat)[67970] = (byte)NvInt(propRec, 683);
            ((byte*)pDat)[67971] = (byte)NvInt(propRec, 684);
            ((byte*)pDat)[67972] = (byte)NvInt(propRec, 685);
            ((byte*)pDat)[67973] = (byte)(NvBool(propRec, 686) ? 1 : 0);
            ((byte*)pDat)[67974] = (byte)(NvBool(propRec, 687) ? 1 : 0);
            ((byte*)pDat)[67976] = (byte)NvInt(propRec, 688);
            ((byte*)pDat)[67977] = (byte)NvInt(propRec, 689);
            ((byte*)pDat)[67978] = (byte)NvInt(propRec, 690);
            ((byte*)pDat)[67979] = (byte)NvInt(propRec, 691);
            ((byte*)pDat)[67980] = (byte)NvInt(propRec, 692);
            ((byte*)pDat)[67981] = (byte)NvInt(propRec, 693);
            ((byte*)pDat)[67982] = (byte)NvInt(propRec, 694);
            ((byte*)pDat)[67983] = (byte)NvInt(propRec, 695);
            i = 0;
            // 9 × 28 cells of 16 bytes laid out continuously, because the pointer carries over
            // between i rows. Cell (i, j) is anchored at 67988 + 16 × (28i + j). The last cell
            // (252nd) is anchored at 72004, and its last field is at 72014.
            sbyte* pAt67988 = (sbyte*)pDat + 67988;
            do
            {
                j = 0;
                sbyte* pCell = pAt67988;
                do
                {
                    ((byte*)pCell)[-4] = (byte)NvInt(propRec, 696, i, j);
                    ((byte*)pCell)[-3] = (byte)NvInt(propRec, 697, i, j);
                    ((byte*)pCell)[0] = (byte)NvInt(propRec, 698, i, j);
                    ((byte*)pCell)[1] = (byte)NvInt(propRec, 699, i, j);
                    ((byte*)pCell)[4] = (byte)NvInt(propRec, 700, i, j);
                    ((byte*)pCell)[5] = (byte)NvInt(propRec, 701, i, j);
                    ((byte*)pCell)[6] = (byte)NvInt(propRec, 702, i, j);
                    ((byte*)pCell)[7] = (byte)NvInt(propRec, 703, i, j);
                    ((byte*)pCell)[8] = (byte)NvInt(propRec, 704, i, j);
                    ((byte*)pCell)[9] = (byte)NvInt(propRec, 705, i, j);
                    ((byte*)pCell)[10] = (byte)NvInt(propRec, 706, i, j);
                    j++;
                    pCell += 16;
                } while (j < 28);
                i++;
                pAt67988 = pCell;
            } while (i < 9);
            i = 0;
            // 20 × 32 slots of 48 bytes, again continuous across i. Slot (i, j) is anchored at
            // 72018 + 48 × (32i + j) and writes from anchor − 2 to anchor + 45. The last slot
            // (640th) is anchored at 102690 and ends at 102735.
            sbyte* pAt72018 = (sbyte*)pDat + 72018;
            do
            {
                j = 0;
                sbyte* pSlot = pAt72018;
                do
                {
                    *(ushort*)(pSlot - 2) = Endian((ushort)NvInt(propRec, 707, i, j));
                    *(ushort*)pSlot = Endian((ushort)NvInt(propRec, 708, i, j));
                    ((byte*)pSlot)[2] = (byte)NvInt(propRec, 709, i, j);
                    ((byte*)pSlot)[3] = (byte)NvInt(propRec, 710, i, j);
                    ((byte*)pSlot)[4] = (byte)NvInt(propRec, 711, i, j);
                    ((byte*)pSlot)[5] = (byte)NvInt(propRec, 712, i, j);
                    *(ushort*)(pSlot + 6) = Endian((ushort)NvInt(propRec, 713, i, j));
                    *(ushort*)(pSlot + 8) = Endian((ushort)NvInt(propRec, 714, i, j));
                    ((byte*)pSlot)[10] = (byte)NvInt(propRec, 715, i, j);
                    ((byte*)pSlot)[11] = (byte)NvInt(propRec, 716, i, j);
                    ((byte*)pSlot)[12] = (byte)NvInt(propRec, 717, i, j);
                    ((byte*)pSlot)[13] = (byte)NvInt(propRec, 718, i, j);
                    *(ushort*)(pSlot + 14) = Endian((ushort)NvInt(propRec, 719, i, j));
                    *(ushort*)(pSlot + 16) = Endian((ushort)NvInt(propRec, 720, i, j));
                    ((byte*)pSlot)[18] = (byte)NvInt(propRec, 721, i, j);
                    ((byte*)pSlot)[19] = (byte)NvInt(propRec, 722, i, j);
                    ((byte*)pSlot)[20] = (byte)NvInt(propRec, 723, i, j);
                    ((byte*)pSlot)[21] = (byte)NvInt(propRec, 724, i, j);
                    *(ushort*)(pSlot + 22) = Endian((ushort)NvInt(propRec, 725, i, j));
                    *(ushort*)(pSlot + 24) = Endian((ushort)NvInt(propRec, 726, i, j));
                    ((byte*)pSlot)[26] = (byte)NvInt(propRec, 727, i, j);
                    ((byte*)pSlot)[27] = (byte)NvInt(propRec, 728, i, j);
                    ((byte*)pSlot)[28] = (byte)NvInt(propRec, 729, i, j);
                    ((byte*)pSlot)[29] = (byte)NvInt(propRec, 730, i, j);
                    *(ushort*)(pSlot + 30) = Endian((ushort)NvInt(propRec, 731, i, j));
                    *(ushort*)(pSlot + 32) = Endian((ushort)NvInt(propRec, 732, i, j));
                    ((byte*)pSlot)[34] = (byte)NvInt(propRec, 733, i, j);
                    ((byte*)pSlot)[35] = (byte)NvInt(propRec, 734, i, j);
                    ((byte*)pSlot)[36] = (byte)NvInt(propRec, 735, i, j);
                    ((byte*)pSlot)[37] = (byte)NvInt(propRec, 736, i, j);
                    *(ushort*)(pSlot + 38) = Endian((ushort)NvInt(propRec, 737, i, j));
                    *(ushort*)(pSlot + 40) = Endian((ushort)NvInt(propRec, 738, i, j));
                    ((byte*)pSlot)[42] = (byte)NvInt(propRec, 739, i, j);
                    ((byte*)pSlot)[43] = (byte)NvInt(propRec, 740, i, j);
                    ((byte*)pSlot)[44] = (byte)NvInt(propRec, 741, i, j);
                    ((byte*)pSlot)[45] = (byte)NvInt(propRec, 742, i, j);
                    j++;
                    pSlot += 48;
                } while (j < 32);
                i++;
                pAt72018 = pSlot;
            } while (i < 20);
            i = 0;
            // 30 records of 4 bytes using anchor − 1..+1. Record 29 uses 102852..102854.
            sbyte* pAt102737 = (sbyte*)pDat + 102737;
            do
            {
                ((byte*)pAt102737)[-1] = (byte)NvInt(propRec, 743, i);
                ((byte*)pAt102737)[0] = (byte)NvInt(propRec, 744, i);
                ((byte*)pAt102737)[1] = (byte)NvInt(propRec, 745, i);
                i++;
                pAt102737 += 4;
            } while (i < 30);
            ((byte*)pDat)[102856] = (byte)NvInt(propRec, 746);
            ((byte*)pDat)[102857] = (byte)NvInt(propRec, 747);
            ((byte*)pDat)[102858] = (byte)NvInt(propRec, 748);
            ((byte*)pDat)[102859] = (byte)NvInt(propRec, 749);
            ((byte*)pDat)[102860] = (byte)NvInt(propRec, 750);
            ((byte*)pDat)[102861] = (byte)NvInt(propRec, 751);
            ((byte*)pDat)[102862] = (byte)NvInt(propRec, 752);
            ((byte*)pDat)[102863] = (byte)NvInt(propRec, 753);
            i = 0;
            // 32 ushorts packed at 102864..102927.
            sbyte* pAt102864 = (sbyte*)pDat + 102864;
            do
            {
                *(ushort*)pAt102864 = Endian((ushort)NvInt(propRec, 754, i));
                i++;
                pAt102864 += 2;
            } while (i < 32);
            ((byte*)pDat)[102928] = (byte)NvInt(propRec, 755);
            i = 0;
            // 32 records of 10 bytes: three ushorts from anchor − 2, then three bytes at +4..+6.
            // Record 31 is anchored at 103244, so its last byte is 103250, which is the final byte
            // of the checksum range NV_SUM_SIZE in SaveBin.
            sbyte* pAt102934 = (sbyte*)pDat + 102934;
            do
            {
                *(ushort*)(pAt102934 - 2) = Endian((ushort)NvInt(propRec, 756, i));
                *(ushort*)pAt102934 = Endian((ushort)NvInt(propRec, 757, i));
                *(ushort*)(pAt102934 + 2) = Endian((ushort)NvInt(propRec, 758, i));
                ((byte*)pAt102934)[4] = (byte)NvInt(propRec, 759, i);
                ((byte*)pAt102934)[5] = (byte)NvInt(propRec, 760, i);
                ((byte*)pAt102934)[6] = (byte)NvInt(propRec, 761, i);
                i++;
                pAt102934 += 10;
            } while (i < 32);
        }

        /// <summary>
        /// The NvInt overloads differ only in how many indexes they pass to GetValue. Each starts
        /// from 0, so 0 is returned if GetValue leaves the ref value unchanged.
        /// </summary>
        private static int NvInt(RecProperties propRec, int id)
        {
            int value = 0;
            propRec.GetValue(id, ref value);
            return value;
        }

        private static int NvInt(RecProperties propRec, int id, int i)
        {
            int value = 0;
            propRec.GetValue(id, i, ref value);
            return value;
        }

        private static int NvInt(RecProperties propRec, int id, int i, int j)
        {
            int value = 0;
            propRec.GetValue(id, i, j, ref value);
            return value;
        }

        private static int NvInt(RecProperties propRec, int id, int i, int j, int k)
        {
            int value = 0;
            propRec.GetValue(id, i, j, k, ref value);
            return value;
        }

        /// <summary>
        /// The NvBool overloads start from false, so an untouched ref yields a 0 byte in SaveBinNv.
        /// </summary>
        private static bool NvBool(RecProperties propRec, int id)
        {
            bool value = false;
            propRec.GetValue(id, ref value);
            return value;
        }

        private static bool NvBool(RecProperties propRec, int id, int i)
        {
            bool value = false;
            propRec.GetValue(id, i, ref value);
            return value;
        }

        private static bool NvBool(RecProperties propRec, int id, int i, int j)
        {
            bool value = false;
            propRec.GetValue(id, i, j, ref value);
            return value;
        }

        /// <summary>
        /// The NvString overloads start from an empty string. SetStringUtf8 also turns null into
        /// empty, so a field with no text is written as all zeros.
        /// </summary>
        private static string NvString(RecProperties propRec, int id)
        {
            string value = string.Empty;
            propRec.GetValue(id, ref value);
            return value;
        }

        private static string NvString(RecProperties propRec, int id, int i)
        {
            string value = string.Empty;
            propRec.GetValue(id, i, ref value);
            return value;
        }

        /// <summary>
        /// The NvBytes overloads always return an array of exactly size bytes, which lets SaveBinNv
        /// index from 0 to size − 1 without checking the length.
        /// </summary>
        private static byte[] NvBytes(int size, RecProperties propRec, int id)
        {
            byte[] value = null;
            propRec.GetValue(id, ref value);
            return FitBytes(value, size);
        }

        private static byte[] NvBytes(int size, RecProperties propRec, int id, int i)
        {
            byte[] value = null;
            propRec.GetValue(id, i, ref value);
            return FitBytes(value, size);
        }

        /// <summary>
        /// A null input gives size zero bytes. A longer input is cut to its first size bytes, and a
        /// shorter one is zero-padded. For example, three bytes with size 6 become {a, b, c, 0, 0,
        /// 0}.
        /// </summary>
        private static byte[] FitBytes(byte[] value, int size)
        {
            byte[] fit = new byte[size];
            if (null != value)
            {
                Array.Copy(value, fit, Math.Min(size, value.Length));
            }
            return fit;
        }

        /// <summary>
        /// GetStringUtf8 の逆：UTF-8 で bSize バイトまで書き、残りを 0 にする
        /// </summary>
        private static unsafe void SetStringUtf8(byte* pByte, int bSize, string text)
        {
            // Null is encoded as an empty string, so the whole field becomes zeros.
            byte[] bytes = Encoding.UTF8.GetBytes(null == text ? string.Empty : text);
            for (int ucnt = 0; ucnt < bSize; ucnt++)
            {
                // The cut is by byte count, not by character. An encoding of bSize bytes or more
                // fills the field with no trailing zero. A shorter one is followed by zeros up to
                // bSize.
                pByte[ucnt] = (ucnt < bytes.Length) ? bytes[ucnt] : (byte)0;
            }
        }
    }
}
