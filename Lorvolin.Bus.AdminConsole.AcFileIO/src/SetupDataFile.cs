/*
 * Decodes and validates one fixed binary setup-file layout of 301916 bytes, filling a
 * RecProperties record keyed by numeric property ids. LoadBinNx first recomputes the sum of the
 * first 301912 bytes and compares it with the 16-bit value stored right after them. It then walks
 * the buffer at hard-coded offsets, reading bytes, 16-bit words, UTF-8 text and repeated tables.
 * ValidSetupFileBin and ValidSetupFileBinCsv gate a buffer on its version word at offset 4 and on
 * its length, and SetupVerBin stamps that word and a derived word at offset 6. The version 65526
 * and the size 301916 recur in several methods and must change together with the layout.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NX40v10.x用ファイルデータ管理クラス
    /// </summary>
    public class SetupDataFile : DataFileNx400
    {
        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetupDataFile()
        {

        }
        #endregion

        #region override
        /// <summary>
        /// セットアップファイル読込
        /// バイナリフォーマットの読込
        /// </summary>
        /// <param name="pDat">セットアップデータ</param>
        /// <param name="nFileSize">ファイルサイズ</param>
        /// <param name="propRec">データ格納先</param>
        /// <returns>結果</returns>
        protected override unsafe int LoadBinNx(void* pDat, int nFileSize, RecProperties propRec)
        {
            // Decoding runs in file order from offset 6 up to 301911 with every offset fixed, so
            // the buffer must hold at least the 301914 bytes that include the checksum. Each
            // 16-bit field is read by casting the byte pointer, which takes the machine's byte
            // order. Most table loops keep a cursor that starts a few bytes into the first record
            // and reads backwards with negative indexes, so a record's first byte is the cursor
            // minus that distance. The record start and stride for each loop are given below.
            // Returns ERR_SETUP_FILE_CHECKSUM before touching propRec when the sum fails,
            // otherwise ERR_SETUP_FILE_NORMAL.
            int idx;
            string dat;
            int dat_idx;
            void* pdat;
            bool dat_bool;
            void* pBytes;
            void* pIni5;
            void* pIni7;
            void* pIni9;
            void* pIni;
            int idx2;
            void* pIni6;
            void* pIni4;
            void* pIni8;
            void* pIni10;
            void* pIni2;
            void* pIni12;
            void* pIni14;
            void* pIni11;
            void* pIni13;
            void* pIni3;
            ushort fileChkSum;
            // SETUP_SumValue covers bytes 0 through 301911 only, which keeps the stored checksum
            // at 301912..301913 out of its own sum; the last two bytes before the 301916 length
            // are outside both.
            ushort bhChkSum = SETUP_SumValue((byte*)pDat, 301912u);
            // The stored sum is compared as a 16-bit word; on any mismatch the method returns
            // before the first SetValue, so a corrupt file leaves propRec exactly as the caller
            // passed it.
            fileChkSum = *(ushort*)((byte*)pDat + 301912);
            if (bhChkSum != fileChkSum)
            {
                AppLog.Write(string.Format("CheckSum Error!:{0:D} [Sum:0x{1:X04}][File:0x{2:X04}]", 74, bhChkSum, fileChkSum));
                return AppErr.ERR_SETUP_FILE_CHECKSUM;
            }
            // Header bytes 8..11 go to ids 476..479, and the word at offset 6, which SetupVerBin
            // fills with the version byte sum, goes to 480; offsets 0..5 are not stored in
            // propRec.
            propRec.SetValue(476, *((byte*)pDat + 8));
            propRec.SetValue(477, *((byte*)pDat + 9));
            propRec.SetValue(478, *((byte*)pDat + 10));
            propRec.SetValue(479, *((byte*)pDat + 11));
            propRec.SetValue(480, *(ushort*)((byte*)pDat + 6));
            propRec.SetValue(460, *((byte*)pDat + 12));
            // Offsets 16..20 are single bytes; offsets 13..15 and 21..23 are skipped.
            propRec.SetValue(20, *((byte*)pDat + 16));
            propRec.SetValue(22, *((byte*)pDat + 17));
            propRec.SetValue(440, *((byte*)pDat + 18));
            propRec.SetValue(26, *((byte*)pDat + 19));
            propRec.SetValue(858, *((byte*)pDat + 20));
            // Ids 859..882 take 16-bit words from offsets 24..70, but not in address order: 860
            // reads 32 while 862 reads 28, and only 871..882 run sequentially from 48. A new id
            // therefore cannot be placed by position alone.
            propRec.SetValue(859, *(ushort*)((byte*)pDat + 24));
            propRec.SetValue(860, *(ushort*)((byte*)pDat + 32));
            propRec.SetValue(861, *(ushort*)((byte*)pDat + 34));
            propRec.SetValue(862, *(ushort*)((byte*)pDat + 28));
            propRec.SetValue(863, *(ushort*)((byte*)pDat + 30));
            propRec.SetValue(864, *(ushort*)((byte*)pDat + 26));
            propRec.SetValue(865, *(ushort*)((byte*)pDat + 36));
            propRec.SetValue(866, *(ushort*)((byte*)pDat + 44));
            propRec.SetValue(867, *(ushort*)((byte*)pDat + 46));
            propRec.SetValue(868, *(ushort*)((byte*)pDat + 40));
            propRec.SetValue(869, *(ushort*)((byte*)pDat + 42));
            propRec.SetValue(870, *(ushort*)((byte*)pDat + 38));
            propRec.SetValue(871, *(ushort*)((byte*)pDat + 48));
            propRec.SetValue(872, *(ushort*)((byte*)pDat + 50));
            propRec.SetValue(873, *(ushort*)((byte*)pDat + 52));
            propRec.SetValue(874, *(ushort*)((byte*)pDat + 54));
            propRec.SetValue(875, *(ushort*)((byte*)pDat + 56));
            propRec.SetValue(876, *(ushort*)((byte*)pDat + 58));
            propRec.SetValue(877, *(ushort*)((byte*)pDat + 60));
            propRec.SetValue(878, *(ushort*)((byte*)pDat + 62));
            propRec.SetValue(879, *(ushort*)((byte*)pDat + 64));
            propRec.SetValue(880, *(ushort*)((byte*)pDat + 66));
            propRec.SetValue(881, *(ushort*)((byte*)pDat + 68));
            propRec.SetValue(882, *(ushort*)((byte*)pDat + 70));
            propRec.SetValue(24, *((byte*)pDat + 72));
            propRec.SetValue(25, *((byte*)pDat + 73));
            propRec.SetValue(461, *((byte*)pDat + 80));
            propRec.SetValue(481, *((byte*)pDat + 81));
            propRec.SetValue(462, *((byte*)pDat + 82));
            // First table: 192 records of 376 bytes from offset 85 (the cursor starts at 86 and
            // reads index -1). Per record: bytes at 0..2, 33-byte text at 3, byte at 36, word at
            // 37, 256-byte text at 39, six raw bytes at 295, word at 301, and 33-byte texts at 303
            // and 339.
            idx = 0;
            pIni5 = (byte*)pDat + 86;
            do
            {
                propRec.SetValue(483, idx, *((byte*)pIni5 - 1));
                propRec.SetValue(484, idx, *(byte*)pIni5);
                propRec.SetValue(485, idx, *((byte*)pIni5 + 1));
                dat = GetStringUtf8((byte*)pIni5 + 2, 33);
                propRec.SetValue(486, idx, dat);
                propRec.SetValue(883, idx, *((byte*)pIni5 + 35));
                propRec.SetValue(487, idx, *(ushort*)((byte*)pIni5 + 36));
                dat = GetStringUtf8((byte*)pIni5 + 38, 256);
                propRec.SetValue(488, idx, dat);
                // A new 6-byte array is allocated for every record, so each index receives its own
                // array holding the six bytes at record offset 295.
                byte[] array = new byte[6];
                dat_idx = 0;
                if (0 < array.GetLength(0))
                {
                    void* pMac = (byte*)pIni5 + 294;
                    do
                    {
                        array[dat_idx] = ((byte*)pMac)[dat_idx];
                        dat_idx++;
                    }
                    while (dat_idx < array.GetLength(0));
                }
                propRec.SetValue(489, idx, array);
                propRec.SetValue(490, idx, *(ushort*)((byte*)pIni5 + 300));
                dat = GetStringUtf8((byte*)pIni5 + 302, 33);
                propRec.SetValue(491, idx, dat);
                dat = GetStringUtf8((byte*)pIni5 + 338, 33);
                propRec.SetValue(492, idx, dat);
                idx++;
                // Adding 376 moves the cursor to the same field of the next record; for idx 1 it
                // points at 462.
                pIni5 = (byte*)pIni5 + 376;
            }
            while (idx < 192);
            // 128 single bytes at 72276..72403, one per index for id 884.
            idx = 0;
            pdat = (byte*)pDat + 72276;
            do
            {
                propRec.SetValue(884, idx, ((byte*)pdat)[idx]);
                idx++;
            }
            while (idx < 128);
            // 128 byte pairs in 4-byte slots from 72404: the first byte of each slot goes to 885
            // and the second to 886, while the other two are skipped; the table ends at 72916.
            idx = 0;
            pdat = (byte*)pDat + 72405;
            do
            {
                propRec.SetValue(885, idx, ((byte*)pdat)[-1]);
                propRec.SetValue(886, idx, *(byte*)pdat);
                idx++;
                pdat = (byte*)pdat + 4;
            }
            while (idx < 128);
            // Two records of 52 bytes from 72916 (cursor 72920 minus 4). Each has the same layout
            // as header bytes 20..71 with ids 29 higher: 887 is the byte like 858, and the word at
            // record offset 4 + k goes to the id 29 above the one that reads header offset 24 + k.
            // For example 889 reads +8 (record offset 12) just as 860 reads header 32.
            idx = 0;
            pdat = (byte*)pDat + 72920;
            do
            {
                propRec.SetValue(887, idx, ((byte*)pdat)[-4]);
                propRec.SetValue(888, idx, *(ushort*)pdat);
                propRec.SetValue(889, idx, *(ushort*)((byte*)pdat + 8));
                propRec.SetValue(890, idx, *(ushort*)((byte*)pdat + 10));
                propRec.SetValue(891, idx, *(ushort*)((byte*)pdat + 4));
                propRec.SetValue(892, idx, *(ushort*)((byte*)pdat + 6));
                propRec.SetValue(893, idx, *(ushort*)((byte*)pdat + 2));
                propRec.SetValue(894, idx, *(ushort*)((byte*)pdat + 12));
                propRec.SetValue(895, idx, *(ushort*)((byte*)pdat + 20));
                propRec.SetValue(896, idx, *(ushort*)((byte*)pdat + 22));
                propRec.SetValue(897, idx, *(ushort*)((byte*)pdat + 16));
                propRec.SetValue(898, idx, *(ushort*)((byte*)pdat + 18));
                propRec.SetValue(899, idx, *(ushort*)((byte*)pdat + 14));
                propRec.SetValue(900, idx, *(ushort*)((byte*)pdat + 24));
                propRec.SetValue(901, idx, *(ushort*)((byte*)pdat + 26));
                propRec.SetValue(902, idx, *(ushort*)((byte*)pdat + 28));
                propRec.SetValue(903, idx, *(ushort*)((byte*)pdat + 30));
                propRec.SetValue(904, idx, *(ushort*)((byte*)pdat + 32));
                propRec.SetValue(905, idx, *(ushort*)((byte*)pdat + 34));
                propRec.SetValue(906, idx, *(ushort*)((byte*)pdat + 36));
                propRec.SetValue(907, idx, *(ushort*)((byte*)pdat + 38));
                propRec.SetValue(908, idx, *(ushort*)((byte*)pdat + 40));
                propRec.SetValue(909, idx, *(ushort*)((byte*)pdat + 42));
                propRec.SetValue(910, idx, *(ushort*)((byte*)pdat + 44));
                propRec.SetValue(911, idx, *(ushort*)((byte*)pdat + 46));
                idx++;
                pdat = (byte*)pdat + 52;
            }
            while (idx < 2);
            // 128 records of 8 bytes from 73020: bytes at 0 and 1, a 16-bit word at 2, bytes at 4
            // and 5, and 6..7 skipped; the table ends at 74044.
            idx = 0;
            pIni7 = (byte*)pDat + 73021;
            do
            {
                propRec.SetValue(912, idx, ((byte*)pIni7)[-1]);
                propRec.SetValue(913, idx, *(byte*)pIni7);
                propRec.SetValue(914, idx, *(ushort*)((byte*)pIni7 + 1));
                propRec.SetValue(915, idx, *((byte*)pIni7 + 3));
                propRec.SetValue(916, idx, *((byte*)pIni7 + 4));
                idx++;
                pIni7 = (byte*)pIni7 + 8;
            }
            while (idx < 128);
            // A single 33-byte text; like the other 33-byte fields it occupies a 36-byte slot, so
            // the next field starts at 74080.
            dat = GetStringUtf8((byte*)pDat + 74044, 33);
            propRec.SetValue(917, dat);
            idx = 0;
            // Seven bytes at 74080..74086 for id 494, then one skipped byte.
            pIni9 = (byte*)pDat + 74080;
            do
            {
                propRec.SetValue(494, idx, ((byte*)pIni9)[idx]);
                idx++;
            }
            while (idx < 7);
            idx = 0;
            // Six records of 16 bytes from 74088, each read at offsets 0, 1, 2, 3, 4, 8, 9, 12 and
            // 13. The same 16-byte layout appears again inside the next table, with ids 920, 921
            // and 505..511.
            pIni9 = (byte*)pDat + 74089;
            do
            {
                propRec.SetValue(918, idx, ((byte*)pIni9)[-1]);
                propRec.SetValue(919, idx, *(byte*)pIni9);
                propRec.SetValue(495, idx, ((byte*)pIni9)[1]);
                propRec.SetValue(496, idx, ((byte*)pIni9)[2]);
                propRec.SetValue(497, idx, ((byte*)pIni9)[3]);
                propRec.SetValue(498, idx, ((byte*)pIni9)[7]);
                propRec.SetValue(499, idx, ((byte*)pIni9)[8]);
                propRec.SetValue(500, idx, ((byte*)pIni9)[11]);
                propRec.SetValue(501, idx, ((byte*)pIni9)[12]);
                idx++;
                pIni9 = (byte*)pIni9 + 16;
            }
            while (idx < 6);
            idx = 0;
            // Sixteen records of 204 bytes from 74184 (cursor 74192 minus 8), ending at 77448.
            // Each holds seven bytes at 0..6 and bytes at 8 and 9. From offset 12 it holds a
            // 2-by-6 grid of the 16-byte sub-records above, 12 × 16 = 192 bytes, stored under
            // three indexes: record, group and entry.
            pIni = (byte*)pDat + 74192;
            do
            {
                idx2 = 0;
                pIni6 = (byte*)pIni - 8;
                do
                {
                    // The seven leading bytes sit 8 bytes before the cursor, at record offsets
                    // 0..6, and are stored under record and byte index.
                    propRec.SetValue(502, idx, idx2, ((byte*)pIni6)[idx2]);
                    idx2++;
                }
                while (idx2 < 7);
                propRec.SetValue(503, idx, *(byte*)pIni);
                propRec.SetValue(504, idx, ((byte*)pIni)[1]);
                idx2 = 0;
                // The grid cursor starts at record offset 13, so index -1 hits offset 12. After
                // each group of six, pIni6 takes pIni4's end position, so the second group follows
                // the first at offset 108.
                pIni6 = (byte*)pIni + 5;
                do
                {
                    int idx3 = 0;
                    pIni4 = pIni6;
                    do
                    {
                        propRec.SetValue(920, idx, idx2, idx3, ((byte*)pIni4)[-1]);
                        propRec.SetValue(921, idx, idx2, idx3, *(byte*)pIni4);
                        propRec.SetValue(505, idx, idx2, idx3, ((byte*)pIni4)[1]);
                        propRec.SetValue(506, idx, idx2, idx3, ((byte*)pIni4)[2]);
                        propRec.SetValue(507, idx, idx2, idx3, ((byte*)pIni4)[3]);
                        propRec.SetValue(508, idx, idx2, idx3, ((byte*)pIni4)[7]);
                        propRec.SetValue(509, idx, idx2, idx3, ((byte*)pIni4)[8]);
                        propRec.SetValue(510, idx, idx2, idx3, ((byte*)pIni4)[11]);
                        propRec.SetValue(511, idx, idx2, idx3, ((byte*)pIni4)[12]);
                        idx3++;
                        pIni4 = (byte*)pIni4 + 16;
                    }
                    while (idx3 < 6);
                    idx2++;
                    pIni6 = pIni4;
                }
                while (idx2 < 2);
                idx++;
                // Record stride 204 = 12 + 192; for idx 1 the cursor is at 74396.
                pIni = (byte*)pIni + 204;
            }
            while (idx < 16);
            // A word at 77448 and bytes at 77450 and 77451 fill the gap before the next table.
            propRec.SetValue(519, *(ushort*)((byte*)pDat + 77448));
            propRec.SetValue(520, *((byte*)pDat + 77450));
            propRec.SetValue(922, *((byte*)pDat + 77451));
            // 128 records of 12 bytes from 77452 (cursor 77454 minus 2): a word at 0, bytes at
            // 2..7 for ids 522..527, and words at 8 and 10; the table ends at 78988.
            idx = 0;
            pIni11 = (byte*)pDat + 77454;
            do
            {
                propRec.SetValue(521, idx, *(ushort*)((byte*)pIni11 - 2));
                propRec.SetValue(522, idx, *(byte*)pIni11);
                propRec.SetValue(523, idx, ((byte*)pIni11)[1]);
                propRec.SetValue(524, idx, ((byte*)pIni11)[2]);
                propRec.SetValue(525, idx, ((byte*)pIni11)[3]);
                propRec.SetValue(526, idx, ((byte*)pIni11)[4]);
                propRec.SetValue(527, idx, ((byte*)pIni11)[5]);
                propRec.SetValue(923, idx, *(ushort*)((byte*)pIni11 + 6));
                propRec.SetValue(924, idx, *(ushort*)((byte*)pIni11 + 8));
                idx++;
                pIni11 = (byte*)pIni11 + 12;
            }
            while (idx < 128);
            // 128 bytes at 78988..79115 for id 925.
            idx = 0;
            pIni13 = (byte*)pDat + 78988;
            do
            {
                propRec.SetValue(925, idx, ((byte*)pIni13)[idx]);
                idx++;
            }
            while (idx < 128);
            // Bytes at 79116..79121; 79122..79123 are skipped before the four bytes at
            // 79124..79127.
            propRec.SetValue(528, *((byte*)pDat + 79116));
            propRec.SetValue(529, *((byte*)pDat + 79117));
            propRec.SetValue(530, *((byte*)pDat + 79118));
            propRec.SetValue(531, *((byte*)pDat + 79119));
            propRec.SetValue(532, *((byte*)pDat + 79120));
            propRec.SetValue(926, *((byte*)pDat + 79121));
            idx = 0;
            pIni12 = (byte*)pDat + 79124;
            do
            {
                propRec.SetValue(927, idx, ((byte*)pIni12)[idx]);
                idx++;
            }
            while (idx < 4);
            propRec.SetValue(533, *((byte*)pDat + 79128));
            propRec.SetValue(535, *((byte*)pDat + 79129));
            // First of three tables with the same shape, each 128 records of 516 bytes. A record
            // holds a byte at 0 and a byte at 1, then from offset 4 a list of 128 four-byte
            // entries, each with a byte at 0 and a word at 2. Here records start at 79132 (cursor
            // 79133 minus 1), and the table ends at 79132 + 128 × 516 = 145180.
            idx = 0;
            pIni12 = (byte*)pDat + 79133;
            do
            {
                propRec.SetValue(536, idx, ((byte*)pIni12)[-1]);
                propRec.SetValue(537, idx, *(byte*)pIni12);
                int idx4 = 0;
                // The entry cursor starts at record offset 4 and is a separate pointer, so pIni12
                // keeps the record position for the 516 step.
                pIni7 = (byte*)pIni12 + 3;
                do
                {
                    propRec.SetValue(538, idx, idx4, *(byte*)pIni7);
                    propRec.SetValue(539, idx, idx4, *(ushort*)((byte*)pIni7 + 2));
                    idx4++;
                    pIni7 = (byte*)pIni7 + 4;
                }
                while (idx4 < 128);
                idx++;
                pIni12 = (byte*)pIni12 + 516;
            }
            while (idx < 128);
            // Second table of the same shape, preceded by bytes at 145180 and 145181; records run
            // from 145184 to 211232.
            propRec.SetValue(540, *((byte*)pDat + 145180));
            propRec.SetValue(542, *((byte*)pDat + 145181));
            idx = 0;
            pIni10 = (byte*)pDat + 145185;
            do
            {
                propRec.SetValue(543, idx, ((byte*)pIni10)[-1]);
                propRec.SetValue(544, idx, *(byte*)pIni10);
                int idx5 = 0;
                pIni2 = (byte*)pIni10 + 3;
                do
                {
                    propRec.SetValue(545, idx, idx5, *(byte*)pIni2);
                    propRec.SetValue(546, idx, idx5, *(ushort*)((byte*)pIni2 + 2));
                    idx5++;
                    pIni2 = (byte*)pIni2 + 4;
                }
                while (idx5 < 128);
                idx++;
                pIni10 = (byte*)pIni10 + 516;
            }
            while (idx < 128);
            // Third table of the same shape, preceded by bytes at 211232 and 211233; records run
            // from 211236 to 277284.
            propRec.SetValue(547, *((byte*)pDat + 211232));
            propRec.SetValue(549, *((byte*)pDat + 211233));
            idx = 0;
            pIni14 = (byte*)pDat + 211237;
            do
            {
                propRec.SetValue(550, idx, ((byte*)pIni14)[-1]);
                propRec.SetValue(551, idx, *(byte*)pIni14);
                int idx6 = 0;
                pIni8 = (byte*)pIni14 + 3;
                do
                {
                    propRec.SetValue(552, idx, idx6, *(byte*)pIni8);
                    propRec.SetValue(553, idx, idx6, *(ushort*)((byte*)pIni8 + 2));
                    idx6++;
                    pIni8 = (byte*)pIni8 + 4;
                }
                while (idx6 < 128);
                idx++;
                pIni14 = (byte*)pIni14 + 516;
            }
            while (idx < 128);
            propRec.SetValue(554, *((byte*)pDat + 277284));
            propRec.SetValue(556, *((byte*)pDat + 277285));
            propRec.SetValue(557, *((byte*)pDat + 277286));
            // Four 4-byte slots from 277288 supply bytes at slot offsets 0..2. Ids 929 and 930
            // read pIni3[15] and [16], which are slot offsets 16 and 17, so they come from a
            // second four-slot table at 277304..277319 walked in step.
            idx = 0;
            pIni3 = (byte*)pDat + 277289;
            do
            {
                propRec.SetValue(558, idx, ((byte*)pIni3)[-1]);
                propRec.SetValue(559, idx, *(byte*)pIni3);
                propRec.SetValue(928, idx, ((byte*)pIni3)[1]);
                propRec.SetValue(929, idx, ((byte*)pIni3)[15]);
                propRec.SetValue(930, idx, ((byte*)pIni3)[16]);
                idx++;
                pIni3 = (byte*)pIni3 + 4;
            }
            while (idx < 4);
            propRec.SetValue(562, *((byte*)pDat + 277320));
            propRec.SetValue(563, *((byte*)pDat + 277321));
            propRec.SetValue(564, *(ushort*)((byte*)pDat + 277322));
            // Two 128-byte tables are read in one loop from a shared base. Index idx - 128 reaches
            // 277324..277451 for id 931, and index idx reaches 277452..277579 for id 932.
            idx = 0;
            do
            {
                propRec.SetValue(931, idx, ((byte*)pDat + 277452)[idx - 128]);
                propRec.SetValue(932, idx, ((byte*)pDat + 277452)[idx]);
                idx++;
            }
            while (idx < 128);
            // Four bytes at 277580..277583, then one skipped byte.
            propRec.SetValue(933, *((byte*)pDat + 277580));
            propRec.SetValue(934, *((byte*)pDat + 277581));
            propRec.SetValue(935, *((byte*)pDat + 277582));
            propRec.SetValue(936, *((byte*)pDat + 277583));
            // 30 slots of 4 bytes from 277584, three bytes each; the table ends at 277704.
            idx = 0;
            pIni7 = (byte*)pDat + 277585;
            do
            {
                propRec.SetValue(937, idx, ((byte*)pIni7)[-1]);
                propRec.SetValue(938, idx, *(byte*)pIni7);
                propRec.SetValue(939, idx, ((byte*)pIni7)[1]);
                idx++;
                pIni7 = (byte*)pIni7 + 4;
            }
            while (idx < 30);
            propRec.SetValue(940, *((byte*)pDat + 277704));
            propRec.SetValue(566, *((byte*)pDat + 277705));
            // 128 texts of 49 bytes in 52-byte slots from 277708, ending at 284364.
            idx = 0;
            pIni9 = (byte*)pDat + 277708;
            do
            {
                dat = GetStringUtf8((byte*)pIni9, 49);
                propRec.SetValue(567, idx, dat);
                idx++;
                pIni9 = (byte*)pIni9 + 52;
            }
            while (idx < 128);
            propRec.SetValue(941, *((byte*)pDat + 284364));
            propRec.SetValue(942, *((byte*)pDat + 284365));
            propRec.SetValue(943, *((byte*)pDat + 284366));
            // 128 bytes at 284368..284495.
            idx = 0;
            pIni7 = (byte*)pDat + 284368;
            do
            {
                propRec.SetValue(944, idx, ((byte*)pIni7)[idx]);
                idx++;
            }
            while (idx < 128);
            propRec.SetValue(945, *((byte*)pDat + 284496));
            propRec.SetValue(946, *((byte*)pDat + 284497));
            propRec.SetValue(947, *((byte*)pDat + 284498));
            propRec.SetValue(948, *((byte*)pDat + 284499));
            // 40 bytes at 284504..284543.
            idx = 0;
            pIni7 = (byte*)pDat + 284504;
            do
            {
                propRec.SetValue(949, idx, ((byte*)pIni7)[idx]);
                idx++;
            }
            while (idx < 40);
            propRec.SetValue(950, *((byte*)pDat + 284544));
            // Flag bytes become bool by comparing with 1, so only the value 1 reads as true and 0,
            // 2 or 255 all become false. Every bool decoded below follows this rule.
            bool tmpUnitDisp = 1 == *((byte*)pDat + 284545);
            propRec.SetValue(570, tmpUnitDisp);
            propRec.SetValue(568, *((byte*)pDat + 284548));
            propRec.SetValue(569, *((byte*)pDat + 284549));
            propRec.SetValue(951, *((byte*)pDat + 284550));
            // 128 bytes at 284552..284679 for id 571.
            idx = 0;
            pIni7 = (byte*)pDat + 284552;
            do
            {
                propRec.SetValue(571, idx, ((byte*)pIni7)[idx]);
                idx++;
            }
            while (idx < 128);
            propRec.SetValue(952, *((byte*)pDat + 284680));
            propRec.SetValue(953, *((byte*)pDat + 284681));
            // 128 bytes at 284684..284811 for id 954.
            idx = 0;
            pIni7 = (byte*)pDat + 284684;
            do
            {
                propRec.SetValue(954, idx, ((byte*)pIni7)[idx]);
                idx++;
            }
            while (idx < 128);
            // Eight texts of 49 bytes in 52-byte slots from 284812, ending at 285228.
            idx = 0;
            pIni7 = (byte*)pDat + 284812;
            do
            {
                dat = GetStringUtf8((byte*)pIni7, 49);
                propRec.SetValue(955, idx, dat);
                idx++;
                pIni7 = (byte*)pIni7 + 52;
            }
            while (idx < 8);
            propRec.SetValue(956, *((byte*)pDat + 285228));
            propRec.SetValue(957, *((byte*)pDat + 285229));
            propRec.SetValue(958, *((byte*)pDat + 285230));
            propRec.SetValue(586, *((byte*)pDat + 285236));
            bool baseIbSlot2Disp = 1 == *((byte*)pDat + 285237);
            propRec.SetValue(587, baseIbSlot2Disp);
            propRec.SetValue(959, *((byte*)pDat + 285238));
            propRec.SetValue(960, *((byte*)pDat + 285239));
            propRec.SetValue(588, *(ushort*)((byte*)pDat + 285240));
            propRec.SetValue(589, *(ushort*)((byte*)pDat + 285242));
            // Three network records of 16 bytes from 285248: subnet bytes at 0..3, address at
            // 4..7, gateway at 8..11, a flag at 12 and a byte at 13. The cursor points at the flag
            // (285260), so the inner loop reaches the three 4-byte groups at -12, -8 and -4 from
            // it.
            byte[] ipSub = new byte[4];
            byte[] ipAddr = new byte[4];
            byte[] gwIp = new byte[4];
            idx = 0;
            pIni7 = (byte*)pDat + 285260;
            do
            {
                dat_idx = 0;
                do
                {
                    // (pIni7 - 8)[dat_idx - 4] is pIni7 - 12 + dat_idx; for idx 0 and dat_idx 0
                    // that is 285248, the record's first byte.
                    ipSub[dat_idx] = ((byte*)pIni7 - 8)[dat_idx - 4];
                    ipAddr[dat_idx] = ((byte*)pIni7 - 8)[dat_idx];
                    gwIp[dat_idx] = ((byte*)pIni7 - 8)[dat_idx + 4];
                    dat_idx++;
                }
                while (dat_idx < 4);
                propRec.SetValue(590, idx, ipSub);
                propRec.SetValue(591, idx, ipAddr);
                propRec.SetValue(592, idx, gwIp);
                dat_bool = 1 == *(byte*)pIni7;
                propRec.SetValue(593, idx, dat_bool);
                propRec.SetValue(961, idx, ((byte*)pIni7)[1]);
                idx++;
                pIni7 = (byte*)pIni7 + 16;
            }
            while (idx < 3);
            propRec.SetValue(962, *((byte*)pDat + 285296));
            dat_bool = 1 == *((byte*)pDat + 285297);
            propRec.SetValue(594, dat_bool);
            propRec.SetValue(595, *((byte*)pDat + 285298));
            // Two 64-byte blocks are read in one pass from a base at 285364. Index dat_idx - 64
            // covers 285300..285363 for id 596, and dat_idx covers 285364..285427 for id 597.
            pBytes = (byte*)pDat + 285364;
            byte[] array3 = new byte[64];
            byte[] array4 = new byte[64];
            dat_idx = 0;
            do
            {
                array3[dat_idx] = ((byte*)pBytes)[dat_idx - 64];
                array4[dat_idx] = ((byte*)pBytes)[dat_idx];
                dat_idx++;
            }
            while (dat_idx < 64);
            propRec.SetValue(596, array3);
            propRec.SetValue(597, array4);
            propRec.SetValue(598, *((byte*)pDat + 285428));
            // Two 64-byte texts and one 256-byte text run from 285432 to 285816; the same trio
            // recurs at 285820 for ids 964..966.
            dat = GetStringUtf8((byte*)pDat + 285432, 64);
            propRec.SetValue(599, dat);
            dat = GetStringUtf8((byte*)pDat + 285496, 64);
            propRec.SetValue(600, dat);
            dat = GetStringUtf8((byte*)pDat + 285560, 256);
            propRec.SetValue(601, dat);
            propRec.SetValue(963, *((byte*)pDat + 285816));
            dat = GetStringUtf8((byte*)pDat + 285820, 64);
            propRec.SetValue(964, dat);
            dat = GetStringUtf8((byte*)pDat + 285884, 64);
            propRec.SetValue(965, dat);
            dat = GetStringUtf8((byte*)pDat + 285948, 256);
            propRec.SetValue(966, dat);
            propRec.SetValue(602, *((byte*)pDat + 286204));
            bool baseOobSlot2Disp = 1 == *((byte*)pDat + 286205);
            propRec.SetValue(603, baseOobSlot2Disp);
            bool inIoBoardDisp = 1 == *((byte*)pDat + 286206);
            propRec.SetValue(604, inIoBoardDisp);
            bool outIoBoardDisp = 1 == *((byte*)pDat + 286207);
            propRec.SetValue(605, outIoBoardDisp);
            // Two similar blocks follow, at 286212 and at 287244. Each is a word, a byte, five
            // skipped bytes and two 512-byte texts.
            propRec.SetValue(606, *(ushort*)((byte*)pDat + 286212));
            propRec.SetValue(607, *((byte*)pDat + 286214));
            dat = GetStringUtf8((byte*)pDat + 286220, 512);
            propRec.SetValue(608, dat);
            dat = GetStringUtf8((byte*)pDat + 286732, 512);
            propRec.SetValue(609, dat);
            propRec.SetValue(610, *(ushort*)((byte*)pDat + 287244));
            propRec.SetValue(611, *((byte*)pDat + 287246));
            dat = GetStringUtf8((byte*)pDat + 287252, 512);
            propRec.SetValue(612, dat);
            dat = GetStringUtf8((byte*)pDat + 287764, 512);
            propRec.SetValue(613, dat);
            // A word, a byte and a 256-byte text at 288276..288539.
            propRec.SetValue(614, *(ushort*)((byte*)pDat + 288276));
            propRec.SetValue(615, *((byte*)pDat + 288278));
            dat = GetStringUtf8((byte*)pDat + 288284, 256);
            propRec.SetValue(616, dat);
            propRec.SetValue(617, *(ushort*)((byte*)pDat + 288540));
            propRec.SetValue(618, *((byte*)pDat + 288542));
            propRec.SetValue(619, *((byte*)pDat + 288543));
            dat = GetStringUtf8((byte*)pDat + 288544, 256);
            propRec.SetValue(620, dat);
            dat = GetStringUtf8((byte*)pDat + 288800, 256);
            propRec.SetValue(621, dat);
            // Two 33-byte texts at 289056 and 289092, then a 128-byte text ending at 289256.
            dat = GetStringUtf8((byte*)pDat + 289056, 33);
            propRec.SetValue(622, dat);
            dat = GetStringUtf8((byte*)pDat + 289092, 33);
            propRec.SetValue(623, dat);
            dat = GetStringUtf8((byte*)pDat + 289128, 128);
            propRec.SetValue(624, dat);
            // Four records of 260 bytes from 289256: a 256-byte text, then bytes at 256 and 257.
            // The cursor sits 256 bytes in, so the text is read at cursor - 256; the table ends at
            // 290296.
            idx = 0;
            pIni5 = (byte*)pDat + 289512;
            do
            {
                dat = GetStringUtf8((byte*)pIni5 - 256, 256);
                propRec.SetValue(625, idx, dat);
                propRec.SetValue(626, idx, *(byte*)pIni5);
                propRec.SetValue(627, idx, *((byte*)pIni5 + 1));
                idx++;
                pIni5 = (byte*)pIni5 + 260;
            }
            while (idx < 4);
            propRec.SetValue(628, *(ushort*)((byte*)pDat + 290296));
            propRec.SetValue(629, *((byte*)pDat + 290298));
            idx = 0;
            // Eight 256-byte texts back to back at 290300..292347.
            pIni5 = (byte*)pDat + 290300;
            do
            {
                dat = GetStringUtf8((byte*)pIni5, 256);
                propRec.SetValue(630, idx, dat);
                idx++;
                pIni5 = (byte*)pIni5 + 256;
            }
            while (idx < 8);
            bool calcDetailTable = 1 == *((byte*)pDat + 292348);
            propRec.SetValue(631, calcDetailTable);
            dat = GetStringUtf8((byte*)pDat + 292352, 256);
            propRec.SetValue(632, dat);
            dat = GetStringUtf8((byte*)pDat + 292608, 256);
            propRec.SetValue(633, dat);
            dat = GetStringUtf8((byte*)pDat + 292864, 33);
            propRec.SetValue(634, dat);
            dat = GetStringUtf8((byte*)pDat + 292900, 256);
            propRec.SetValue(635, dat);
            dat = GetStringUtf8((byte*)pDat + 293156, 256);
            propRec.SetValue(636, dat);
            dat = GetStringUtf8((byte*)pDat + 293412, 256);
            propRec.SetValue(637, dat);
            dat = GetStringUtf8((byte*)pDat + 293668, 256);
            propRec.SetValue(638, dat);
            dat = GetStringUtf8((byte*)pDat + 293924, 33);
            propRec.SetValue(639, dat);
            dat = GetStringUtf8((byte*)pDat + 293960, 33);
            propRec.SetValue(640, dat);
            propRec.SetValue(641, *((byte*)pDat + 293996));
            dat = GetStringUtf8((byte*)pDat + 294000, 256);
            propRec.SetValue(642, dat);
            // Bytes at 294256, 294260, 294261 and 294264 and a word at 294266; the bytes between
            // them are skipped.
            propRec.SetValue(643, *((byte*)pDat + 294256));
            propRec.SetValue(644, *((byte*)pDat + 294260));
            propRec.SetValue(645, *((byte*)pDat + 294261));
            propRec.SetValue(646, *((byte*)pDat + 294264));
            propRec.SetValue(647, *(ushort*)((byte*)pDat + 294266));
            dat = GetStringUtf8((byte*)pDat + 294268, 256);
            propRec.SetValue(648, dat);
            dat = GetStringUtf8((byte*)pDat + 294524, 256);
            propRec.SetValue(649, dat);
            propRec.SetValue(967, *((byte*)pDat + 294780));
            // 128 16-bit words at 294784..295039.
            idx = 0;
            pIni4 = (byte*)pDat + 294784;
            do
            {
                propRec.SetValue(968, idx, *(ushort*)pIni4);
                idx++;
                pIni4 = (byte*)pIni4 + 2;
            }
            while (idx < 128);
            propRec.SetValue(969, *((byte*)pDat + 295040));
            propRec.SetValue(970, *(ushort*)((byte*)pDat + 295042));
            // Flags at 295048, 295049, 295051 and 295052 become bools; 295050 is kept as a plain
            // byte.
            dat_bool = 1 == *((byte*)pDat + 295048);
            propRec.SetValue(650, dat_bool);
            dat_bool = 1 == *((byte*)pDat + 295049);
            propRec.SetValue(651, dat_bool);
            propRec.SetValue(652, *((byte*)pDat + 295050));
            dat_bool = 1 == *((byte*)pDat + 295051);
            propRec.SetValue(653, dat_bool);
            dat_bool = 1 == *((byte*)pDat + 295052);
            propRec.SetValue(654, dat_bool);
            // Four groups, each pairing seven flags in an 8-byte slot at 295056 + 8 × idx with 128
            // flags in 4-byte slots at 295088 + 512 × idx. The two cursors advance separately,
            // pIni7 by 8 and pIni by the 512 bytes the inner loop consumed, so the groups end at
            // 297136.
            idx = 0;
            pIni = (byte*)pDat + 295088;
            pIni7 = (byte*)pDat + 295057;
            do
            {
                dat_bool = 1 == *((byte*)pIni7 - 1);
                propRec.SetValue(655, idx, dat_bool);
                dat_bool = 1 == *(byte*)pIni7;
                propRec.SetValue(656, idx, dat_bool);
                dat_bool = 1 == *((byte*)pIni7 + 1);
                propRec.SetValue(657, idx, dat_bool);
                dat_bool = 1 == *((byte*)pIni7 + 2);
                propRec.SetValue(658, idx, dat_bool);
                dat_bool = 1 == *((byte*)pIni7 + 3);
                propRec.SetValue(659, idx, dat_bool);
                dat_bool = 1 == *((byte*)pIni7 + 4);
                propRec.SetValue(660, idx, dat_bool);
                dat_bool = 1 == *((byte*)pIni7 + 5);
                propRec.SetValue(661, idx, dat_bool);
                idx2 = 0;
                pIni6 = pIni;
                do
                {
                    dat_bool = 1 == *(byte*)pIni6;
                    propRec.SetValue(662, idx, idx2, dat_bool);
                    idx2++;
                    pIni6 = (byte*)pIni6 + 4;
                }
                while (idx2 < 128);
                idx++;
                pIni7 = (byte*)pIni7 + 8;
                // Assigning pIni6 carries the inner loop's end position, 128 × 4 past its start,
                // into the next group.
                pIni = pIni6;
            }
            while (idx < 4);
            // These single values are stored under index 0 with the indexed SetValue form.
            dat = GetStringUtf8((byte*)pDat + 297136, 33);
            propRec.SetValue(663, 0, dat);
            dat = GetStringUtf8((byte*)pDat + 297172, 33);
            propRec.SetValue(664, 0, dat);
            dat_bool = 1 == *((byte*)pDat + 297208);
            propRec.SetValue(665, 0, dat_bool);
            propRec.SetValue(666, 0, *((byte*)pDat + 297209));
            propRec.SetValue(667, 0, *((byte*)pDat + 297210));
            // 32 records of 76 bytes from 297212: a 33-byte text at 0, another at 36, a flag at 72
            // and bytes at 73 and 74. The cursor sits on the second text, so the first is read at
            // -36; the table ends at 299644.
            idx = 0;
            pIni12 = (byte*)pDat + 297248;
            do
            {
                dat = GetStringUtf8((byte*)pIni12 - 36, 33);
                propRec.SetValue(668, idx, dat);
                dat = GetStringUtf8((byte*)pIni12, 33);
                propRec.SetValue(669, idx, dat);
                dat_bool = 1 == *((byte*)pIni12 + 36);
                propRec.SetValue(670, idx, dat_bool);
                propRec.SetValue(671, idx, *((byte*)pIni12 + 37));
                propRec.SetValue(672, idx, *((byte*)pIni12 + 38));
                idx++;
                pIni12 = (byte*)pIni12 + 76;
            }
            while (idx < 32);
            // Two 33-byte texts at 299644 and 299680.
            dat = GetStringUtf8((byte*)pDat + 299644, 33);
            propRec.SetValue(673, dat);
            dat = GetStringUtf8((byte*)pDat + 299680, 33);
            propRec.SetValue(674, dat);
            // 32 records of 68 bytes from 299716: a 64-byte text, a flag at 64 and bytes at 65 and
            // 66, with the cursor on the flag; the table ends at 301892.
            idx = 0;
            pIni11 = (byte*)pDat + 299780;
            do
            {
                dat = GetStringUtf8((byte*)pIni11 - 64, 64);
                propRec.SetValue(675, idx, dat);
                propRec.SetValue(676, idx, 1 == *(byte*)pIni11);

                propRec.SetValue(677, idx, ((byte*)pIni11)[1]);
                propRec.SetValue(678, idx, ((byte*)pIni11)[2]);
                idx++;
                pIni11 = (byte*)pIni11 + 68;
            }
            while (idx < 32);
            // Trailing bytes at 301892..301900 and 301904..301911 end the decoded data just before
            // the checksum at 301912.
            propRec.SetValue(679, *((byte*)pDat + 301892));
            propRec.SetValue(680, *((byte*)pDat + 301893));
            propRec.SetValue(681, *((byte*)pDat + 301894));
            propRec.SetValue(682, *((byte*)pDat + 301895));
            propRec.SetValue(683, *((byte*)pDat + 301896));
            bool scriptUsedDelSelf = 1 == *((byte*)pDat + 301897);
            propRec.SetValue(684, scriptUsedDelSelf);
            bool scriptCyclicRef = 1 == *((byte*)pDat + 301898);
            propRec.SetValue(685, scriptCyclicRef);
            propRec.SetValue(972, *((byte*)pDat + 301899));
            propRec.SetValue(973, *((byte*)pDat + 301900));
            propRec.SetValue(686, *((byte*)pDat + 301904));
            propRec.SetValue(687, *((byte*)pDat + 301905));
            propRec.SetValue(688, *((byte*)pDat + 301906));
            propRec.SetValue(689, *((byte*)pDat + 301907));
            propRec.SetValue(690, *((byte*)pDat + 301908));
            propRec.SetValue(691, *((byte*)pDat + 301909));
            propRec.SetValue(692, *((byte*)pDat + 301910));
            propRec.SetValue(693, *((byte*)pDat + 301911));
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        /// <summary>
        /// Checks the version word at offset 4 with CheckVerBin, then the length with CheckSizeBin,
        /// logging and returning the first failing code. The size check runs only after the version
        /// passes.
        /// </summary>
        protected override unsafe int ValidSetupFileBin(byte* pFileBuf, int dwFileLen)
        {
            int retCode = CheckVerBin(*(ushort*)(pFileBuf + 4));
            if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
            {
                // The logged number is a constant, not a value from the file; {1:X2} prints the
                // version in hex with at least two digits, so 65526 shows as FFF6.
                AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 2681, *(ushort*)(pFileBuf + 4)));
                return retCode;
            }
            retCode = CheckSizeBin(dwFileLen);
            if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
            {
                AppLog.Write("Size Error!:" + 2688);
                return retCode;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        /// <summary>
        /// The version this class writes and compares against; ValidSetupFileBinCsv and
        /// CheckVerBinAll both depend on this same 65526 (0xFFF6).
        /// </summary>
        protected override ushort GetSoftwareVersion()
        {
            return 65526;
        }
        /// <summary>
        /// Total layout length. LoadBinNx reads up to the checksum at 301912..301913, and
        /// CheckSizeBinAll requires exactly this value.
        /// </summary>
        protected override int GeFileSizeNx4()
        {
            return 301916;
        }
        /// <summary>
        /// Writes the software version to offset 4 and, at offset 6, the sum of its low and high
        /// bytes as a 16-bit word. For 65526 (0xFFF6) that is 0xF6 + 0xFF = 246 + 255 = 501, which
        /// LoadBinNx later reads back as id 480.
        /// </summary>
        protected override unsafe int SetupVerBin(void* pDat)
        {
            ushort softwareVersion = GetSoftwareVersion();
            *(ushort*)((byte*)pDat + 4) = softwareVersion;
            *(short*)((byte*)pDat + 6) = (short)((softwareVersion & 0xFF) + (softwareVersion >> 8));
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        /// <summary>
        /// Runs the strict checks only when the file version is at least GetSoftwareVersion(); a
        /// lower version returns ERR_SETUP_FILE_NORMAL with neither version nor size checked. A
        /// version above 65526 enters the branch, but CheckVerBinAll rejects it, so 65526 is the
        /// only version that reaches the size check.
        /// </summary>
        protected override unsafe int ValidSetupFileBinCsv(byte* pFileBuf, int dwFileLen)
        {
            int retCode;
            ushort fileVersion = *(ushort*)(pFileBuf + 4);
            if (GetSoftwareVersion() <= fileVersion)
            {
                retCode = CheckVerBinAll(fileVersion);
                if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
                {
                    // Same constant-tag log format as in ValidSetupFileBin; the version word is
                    // printed in hex.
                    AppLog.Write(string.Format("File Version Error!::{0:D} 0x{1:X2}", 2711, *(ushort*)(pFileBuf + 4)));
                    return retCode;
                }
                retCode = CheckSizeBinAll(dwFileLen);
                if (AppErr.ERR_SETUP_FILE_NORMAL != retCode)
                {
                    AppLog.Write("Size Error!:" + 2718);
                    return retCode;
                }
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }
        /// <summary>
        /// Exact match against 65526, returning ERR_SETUP_FILE_UNMATCH_VER for any other value.
        /// Being virtual, a subclass may override which versions pass.
        /// </summary>
        protected virtual int CheckVerBinAll(ushort fileVersion)
        {
            int retCode;
            if (65526 == fileVersion)
            {
                retCode = AppErr.ERR_SETUP_FILE_NORMAL;
            }
            else
            {
                retCode = AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }
            return retCode;
        }
        /// <summary>
        /// Accepts only a length of exactly 301916, the value GeFileSizeNx4 returns. A longer
        /// buffer fails just as a shorter one does, with ERR_SETUP_FILE_SIZE_INVALID.
        /// </summary>
        protected virtual int CheckSizeBinAll(int len)
        {
            int retCode;
            if (301916 == len)
            {
                retCode = AppErr.ERR_SETUP_FILE_NORMAL;
            }
            else
            {
                retCode = AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            return retCode;
        }
        #endregion
    }
}
