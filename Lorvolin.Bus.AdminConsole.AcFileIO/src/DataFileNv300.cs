/*
 * Reads and writes one fixed-layout setup binary. LoadBinNv first compares a ones'-complement
 * checksum of the leading 103251 bytes against a 16-bit value stored at offset 103252. Only when
 * they match does it copy every field from a fixed byte offset into a RecProperties, each under
 * its own numeric SetValue index. The checksum is built by SETUP_SumValue, which splits the data
 * into chunks of at most 32768 bytes and sums the SETUP_getCksumBad result of each chunk.
 * WriteBinary complements every byte before handing the buffer to the base writer. CheckSizeBinNv3
 * maps an exact buffer length to a result code and a model string.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    ///  Data File Setting
    /// </summary>
    public partial class DataFileNv300 : DataFileCtrl
    {
        /// <summary>
        /// Data setting
        /// </summary>
        protected RecPropertiesNv3V10x m_sPropRec;
        /// <summary>
        /// The records
        /// </summary>
        protected List<RecStructData> m_fRecPropNv3;
        /// <summary>
        /// Initializes a new instance of the <see cref="DataFileNv300" /> class.
        /// </summary>
        public DataFileNv300()
        {
        }
        /// <summary>
        /// 填写数据到二进制文件
        /// Fill the data to bin file
        /// </summary>
        /// <param name="binFileName">二进制文件名 The bin file name</param>
        /// <param name="buf">缓存数据 The cache data</param>
        /// <param name="bufLen">缓存长度 The buffer length</param>
        /// <returns>
        /// int 失败时返回错误码
        /// int Error code</returns>
        protected unsafe override int WriteBinary(string binFileName, byte* buf, int bufLen)
        {
            // Each byte is complemented in place inside the caller's buffer, so after this call
            // the caller's memory holds the complemented bytes, not the originals.
            int i = 0;
            // A bufLen of zero or less skips the do-while entirely. Without this guard, the loop
            // body would run once and touch buf[0] even for an empty buffer.
            if (0 < bufLen)
            {
                do
                {
                    // Bitwise NOT of one byte: for example 0x3C becomes 0xC3, and 0x00 becomes
                    // 0xFF.
                    buf[i] = (byte)(~buf[i]);
                    i++;
                } while (i < bufLen);
            }
            // The base writer receives the complemented bytes, and its return code is passed back
            // unchanged.
            return base.WriteBinary(binFileName, buf, bufLen);
        }
        /// <summary>
        ///  加载 NV300 二进制文件
        ///  Load the NV300 bin file
        /// </summary>
        /// <param name="pDat">二进制信息数据 The bin file data</param>
        /// <param name="nFileSize">二进制文件长度 The size of file</param>
        /// <param name="propRec">记录属性 The record properties</param>
        /// <returns> int 成功返回3000。失败返回错误码 3000 will be returned on success, else an error code will be returned</returns>
        protected unsafe int LoadBinNv(void* pDat, int nFileSize, RecProperties propRec)
        {
            int i;
            int j;
            int k;
            ushort calcSum;
            ushort fileSum;
            // The sum covers bytes 0 through 103250, and the stored value is taken from bytes
            // 103252 and 103253 through Endian. The last field read in the method sits at 103250,
            // so pDat must point at no fewer than 103254 readable bytes. nFileSize is not
            // consulted here.
            if ((calcSum = SETUP_SumValue((byte*)pDat, 103251)) != (fileSum = Endian(*(ushort*)((byte*)pDat + 103252))))
            {
                // No SetValue call has run yet, so on this path propRec receives nothing from the
                // file. The log shows both sums as four-digit hex, so a mismatch such as 0x1A2B
                // against 0x1A2C is visible.
                AppLog.Write(string.Format(null, "CheckSum Error!:{0:D} [Sum:0x{1:X04}][File:0x{2:X04}]", 106, calcSum, fileSum));
                return AppErr.ERR_SETUP_FILE_CHECKSUM;
            }
            else
            {
                // Single header bytes at offsets 8 to 12 and 16 to 20 go straight to their indexes
                // with no conversion.
                propRec.SetValue(477, ((byte*)pDat)[8]);
                propRec.SetValue(478, ((byte*)pDat)[9]);
                propRec.SetValue(479, ((byte*)pDat)[10]);
                propRec.SetValue(480, ((byte*)pDat)[11]);
                // This 16-bit value at offset 6 is read in host byte order. Unlike most 16-bit
                // fields in this method, it is not passed through Endian.
                propRec.SetValue(481, *(ushort*)((byte*)pDat + 6));
                propRec.SetValue(461, ((byte*)pDat)[12]);
                propRec.SetValue(20, ((byte*)pDat)[16]);
                propRec.SetValue(22, ((byte*)pDat)[17]);
                propRec.SetValue(441, ((byte*)pDat)[18]);
                // This is the boolean rule used throughout the method: only a byte of exactly 1
                // gives true. A byte of 0, 2 or 0xFF gives false.
                propRec.SetValue(483, 1 == ((byte*)pDat)[19]);
                propRec.SetValue(26, ((byte*)pDat)[20]);
                i = 0;
                // There are ten records of 32 bytes, starting at offset 24, with the pointer kept
                // 2 bytes in. Record i covers 24+32i onward; the last record (i=9) starts at 312
                // and its final field ends at 337.
                sbyte* pAt26 = (sbyte*)pDat + 26;
                do
                {
                    // The -2 index reads the record's first 16-bit field, at offsets 0 and 1 of
                    // the record. The fields for 32 to 36 skip 6 bytes after offset 32 of the
                    // pointer, so record bytes 10 to 15 are not read.
                    propRec.SetValue(27, i, Endian(*(ushort*)(pAt26 - 2)));
                    propRec.SetValue(28, i, Endian(*(ushort*)pAt26));
                    propRec.SetValue(29, i, Endian(*(ushort*)(pAt26 + 2)));
                    propRec.SetValue(30, i, Endian(*(ushort*)(pAt26 + 4)));
                    propRec.SetValue(31, i, Endian(*(ushort*)(pAt26 + 6)));
                    propRec.SetValue(32, i, Endian(*(ushort*)(pAt26 + 14)));
                    propRec.SetValue(33, i, Endian(*(ushort*)(pAt26 + 16)));
                    propRec.SetValue(34, i, Endian(*(ushort*)(pAt26 + 18)));
                    propRec.SetValue(35, i, Endian(*(ushort*)(pAt26 + 20)));
                    propRec.SetValue(36, i, Endian(*(ushort*)(pAt26 + 22)));
                    i++;
                    pAt26 += 32;
                } while (i < 10);
                // These three scalar bytes at 344 to 346 sit between the first record table and
                // the 64-record table.
                propRec.SetValue(462, ((byte*)pDat)[344]);
                propRec.SetValue(482, ((byte*)pDat)[345]);
                propRec.SetValue(463, ((byte*)pDat)[346]);
                i = 0;
                // There are 64 records of 376 bytes, starting at offset 349 (the pointer plus
                // index -1). The last record, i=63, starts at 349+63*376=24037, and its final
                // 33-byte string ends at 24408, just before the next block at 24412.
                sbyte* pAt350 = (sbyte*)pDat + 350;
                do
                {
                    propRec.SetValue(484, i, ((byte*)pAt350)[-1]);
                    propRec.SetValue(485, i, ((byte*)pAt350)[0]);
                    propRec.SetValue(486, i, ((byte*)pAt350)[1]);
                    // Strings are fixed-width fields: 33 bytes at record offset 3, 256 at 39, and
                    // 33 at 303 and 339. Each is decoded by GetStringUtf8 with that width as the
                    // limit.
                    string text = GetStringUtf8((byte*)pAt350 + 2, 33);
                    propRec.SetValue(487, i, text);
                    propRec.SetValue(494, i, ((byte*)pAt350)[35]);
                    propRec.SetValue(488, i, Endian(*(ushort*)(pAt350 + 36)));
                    text = GetStringUtf8((byte*)pAt350 + 38, 256);
                    propRec.SetValue(489, i, text);
                    // A new 6-byte array is created for each record, so every index under 490 is
                    // handed its own array instance. The bytes come from record offset 295.
                    byte[] bytes6 = new byte[6];
                    j = 0;
                    if (0 < bytes6.GetLength(0))
                    {
                        sbyte* pBytesSrc = pAt350 + 294;
                        do
                        {
                            bytes6[j] = ((byte*)pBytesSrc)[j];
                            j++;
                        } while (j < bytes6.GetLength(0));
                    }
                    propRec.SetValue(490, i, bytes6);
                    propRec.SetValue(491, i, Endian(*(ushort*)(pAt350 + 300)));
                    text = GetStringUtf8((byte*)pAt350 + 302, 33);
                    propRec.SetValue(492, i, text);
                    text = GetStringUtf8((byte*)pAt350 + 338, 33);
                    propRec.SetValue(493, i, text);
                    i++;
                    pAt350 += 376;
                } while (i < 64);
                i = 0;
                // Seven single bytes, at 24412 to 24418, are stored as index 495 entries 0 to 6.
                sbyte* pAt24412 = (sbyte*)pDat + 24412;
                do
                {
                    propRec.SetValue(495, i, ((byte*)pAt24412)[i]);
                    i++;
                } while (i < 7);
                i = 0;
                // There are three records of 12 bytes, starting at 24420. Each yields the bytes at
                // relative offsets 0, 1, 2, 4, 5, 8 and 9; the bytes in between are not read.
                sbyte* pAt24421 = (sbyte*)pDat + 24421;
                do
                {
                    propRec.SetValue(496, i, ((byte*)pAt24421)[-1]);
                    propRec.SetValue(497, i, ((byte*)pAt24421)[0]);
                    propRec.SetValue(498, i, ((byte*)pAt24421)[1]);
                    propRec.SetValue(499, i, ((byte*)pAt24421)[3]);
                    propRec.SetValue(500, i, ((byte*)pAt24421)[4]);
                    propRec.SetValue(501, i, ((byte*)pAt24421)[7]);
                    propRec.SetValue(502, i, ((byte*)pAt24421)[8]);
                    i++;
                    pAt24421 += 12;
                } while (i < 3);
                i = 0;
                // There are two outer blocks of 156 bytes; block i has its pointer at 24464+156i.
                // Each block has a 7-byte header 8 bytes before the pointer, two bytes at the
                // pointer, then two groups of three entries.
                sbyte* pAt24464 = (sbyte*)pDat + 24464;
                do
                {
                    j = 0;
                    // The header of block i sits at 24456+156i, so block 1's seven header bytes
                    // are 24612 to 24618.
                    sbyte* pHead = pAt24464 - 8;
                    do
                    {
                        propRec.SetValue(503, i, j, ((byte*)pHead)[j]);
                        j++;
                    } while (j < 7);
                    propRec.SetValue(504, i, ((byte*)pAt24464)[0]);
                    propRec.SetValue(505, i, ((byte*)pAt24464)[1]);
                    j = 0;
                    // Group j of block i begins at pointer+5+72j, and entry k adds 12k. Example:
                    // block 1, group 1, entry 2 has its pointer at 24620+5+72+24=24721.
                    sbyte* pGroup = pAt24464 + 5;
                    do
                    {
                        k = 0;
                        sbyte* pEntry = pGroup;
                        do
                        {
                            // Entry fields are read at fixed offsets from -1 to 44 of the entry
                            // pointer. In the example above they span 24720 to 24765.
                            propRec.SetValue(506, i, j, k, ((byte*)pEntry)[-1]);
                            propRec.SetValue(507, i, j, k, ((byte*)pEntry)[0]);
                            propRec.SetValue(508, i, j, k, ((byte*)pEntry)[1]);
                            propRec.SetValue(509, i, j, k, ((byte*)pEntry)[3]);
                            propRec.SetValue(510, i, j, k, ((byte*)pEntry)[4]);
                            propRec.SetValue(511, i, j, k, ((byte*)pEntry)[7]);
                            propRec.SetValue(512, i, j, k, ((byte*)pEntry)[8]);
                            propRec.SetValue(513, i, j, k, ((byte*)pEntry)[35]);
                            propRec.SetValue(514, i, j, k, ((byte*)pEntry)[36]);
                            propRec.SetValue(515, i, j, k, ((byte*)pEntry)[37]);
                            propRec.SetValue(516, i, j, k, ((byte*)pEntry)[39]);
                            propRec.SetValue(517, i, j, k, ((byte*)pEntry)[40]);
                            propRec.SetValue(518, i, j, k, ((byte*)pEntry)[43]);
                            propRec.SetValue(519, i, j, k, ((byte*)pEntry)[44]);
                            k++;
                            pEntry += 12;
                        } while (k < 3);
                        j++;
                        pGroup += 72;
                    } while (j < 2);
                    i++;
                    pAt24464 += 156;
                } while (i < 2);
                // Offset 24768 holds a 16-bit value through Endian, followed by one byte at 24770.
                propRec.SetValue(520, Endian(*(ushort*)((byte*)pDat + 24768)));
                propRec.SetValue(521, ((byte*)pDat)[24770]);
                i = 0;
                // There are 32 records of 8 bytes from 24772: one 16-bit value at the start, then
                // six single bytes. The last record ends at 24772+31*8+7=25027, right before the
                // scalars at 25028.
                sbyte* pAt24774 = (sbyte*)pDat + 24774;
                do
                {
                    propRec.SetValue(522, i, Endian(*(ushort*)(pAt24774 - 2)));
                    propRec.SetValue(523, i, ((byte*)pAt24774)[0]);
                    propRec.SetValue(524, i, ((byte*)pAt24774)[1]);
                    propRec.SetValue(525, i, ((byte*)pAt24774)[2]);
                    propRec.SetValue(526, i, ((byte*)pAt24774)[3]);
                    propRec.SetValue(527, i, ((byte*)pAt24774)[4]);
                    propRec.SetValue(528, i, ((byte*)pAt24774)[5]);
                    i++;
                    pAt24774 += 8;
                } while (i < 32);
                propRec.SetValue(529, ((byte*)pDat)[25028]);
                propRec.SetValue(530, ((byte*)pDat)[25029]);
                propRec.SetValue(531, ((byte*)pDat)[25030]);
                propRec.SetValue(532, ((byte*)pDat)[25031]);
                propRec.SetValue(533, ((byte*)pDat)[25032]);
                // Offsets 25033 to 25035 are skipped between index 533 and index 534.
                propRec.SetValue(534, ((byte*)pDat)[25036]);
                propRec.SetValue(535, ((byte*)pDat)[25037]);
                propRec.SetValue(536, ((byte*)pDat)[25038]);
                i = 0;
                // This is the first of four tables with the same layout. Each row is 132 bytes:
                // two bytes, one unread byte, then 32 items of 4 bytes. Thirty-two rows give
                // 32*132=4224 bytes, so 25040+4224=29264 is where the next scalars start.
                sbyte* pAt25041 = (sbyte*)pDat + 25041;
                do
                {
                    propRec.SetValue(537, i, ((byte*)pAt25041)[-1]);
                    propRec.SetValue(538, i, ((byte*)pAt25041)[0]);
                    j = 0;
                    // Each 4-byte item stores a byte at item offset 0 and a 16-bit Endian value at
                    // offset 2. Item offset 1 is not read.
                    sbyte* pItem25041 = pAt25041 + 3;
                    do
                    {
                        propRec.SetValue(539, i, j, ((byte*)pItem25041)[0]);
                        propRec.SetValue(540, i, j, Endian(*(ushort*)(pItem25041 + 2)));
                        j++;
                        pItem25041 += 4;
                    } while (j < 32);
                    i++;
                    pAt25041 += 132;
                } while (i < 32);
                propRec.SetValue(541, ((byte*)pDat)[29264]);
                propRec.SetValue(542, ((byte*)pDat)[29265]);
                propRec.SetValue(543, ((byte*)pDat)[29266]);
                i = 0;
                // This table has the same layout as the table at 25040, starting at 29268 and
                // ending at 33491.
                sbyte* pAt29269 = (sbyte*)pDat + 29269;
                do
                {
                    propRec.SetValue(544, i, ((byte*)pAt29269)[-1]);
                    propRec.SetValue(545, i, ((byte*)pAt29269)[0]);
                    j = 0;
                    sbyte* pItem29269 = pAt29269 + 3;
                    do
                    {
                        propRec.SetValue(546, i, j, ((byte*)pItem29269)[0]);
                        propRec.SetValue(547, i, j, Endian(*(ushort*)(pItem29269 + 2)));
                        j++;
                        pItem29269 += 4;
                    } while (j < 32);
                    i++;
                    pAt29269 += 132;
                } while (i < 32);
                propRec.SetValue(548, ((byte*)pDat)[33492]);
                propRec.SetValue(549, ((byte*)pDat)[33493]);
                propRec.SetValue(550, ((byte*)pDat)[33494]);
                i = 0;
                // This table has the same layout, but with 128 rows instead of 32:
                // 33496+128*132=50392, which matches the scalar read right after the loop.
                sbyte* pAt33497 = (sbyte*)pDat + 33497;
                do
                {
                    propRec.SetValue(551, i, ((byte*)pAt33497)[-1]);
                    propRec.SetValue(552, i, ((byte*)pAt33497)[0]);
                    j = 0;
                    sbyte* pItem33497 = pAt33497 + 3;
                    do
                    {
                        propRec.SetValue(553, i, j, ((byte*)pItem33497)[0]);
                        propRec.SetValue(554, i, j, Endian(*(ushort*)(pItem33497 + 2)));
                        j++;
                        pItem33497 += 4;
                    } while (j < 32);
                    i++;
                    pAt33497 += 132;
                } while (i < 128);
                propRec.SetValue(555, ((byte*)pDat)[50392]);
                // Index 556 is not written here; the indexes jump from 555 to 557.
                propRec.SetValue(557, ((byte*)pDat)[50393]);
                propRec.SetValue(558, ((byte*)pDat)[50394]);
                i = 0;
                // This is a fourth table with the same row layout and 32 rows: 50396+4224=54620,
                // where the next scalars begin.
                sbyte* pAt50397 = (sbyte*)pDat + 50397;
                do
                {
                    propRec.SetValue(559, i, ((byte*)pAt50397)[-1]);
                    propRec.SetValue(560, i, ((byte*)pAt50397)[0]);
                    j = 0;
                    sbyte* pItem50397 = pAt50397 + 3;
                    do
                    {
                        propRec.SetValue(561, i, j, ((byte*)pItem50397)[0]);
                        propRec.SetValue(562, i, j, Endian(*(ushort*)(pItem50397 + 2)));
                        j++;
                        pItem50397 += 4;
                    } while (j < 32);
                    i++;
                    pAt50397 += 132;
                } while (i < 32);
                propRec.SetValue(563, ((byte*)pDat)[54620]);
                propRec.SetValue(564, ((byte*)pDat)[54621]);
                // Offset 54622 holds the only 16-bit value among these scalars; the bytes on
                // either side are read unconverted.
                propRec.SetValue(565, Endian(*(ushort*)((byte*)pDat + 54622)));
                propRec.SetValue(566, ((byte*)pDat)[54624]);
                propRec.SetValue(567, ((byte*)pDat)[54625]);
                i = 0;
                // There are 32 string slots of 52 bytes from 54628, each decoded with a 49-byte
                // limit. The last slot starts at 54628+31*52=56240 and its slot ends at 56291,
                // before 56292.
                sbyte* pAt54628 = (sbyte*)pDat + 54628;
                do
                {
                    string text = GetStringUtf8((byte*)pAt54628, 49);
                    propRec.SetValue(568, i, text);
                    i++;
                    pAt54628 += 52;
                } while (i < 32);
                propRec.SetValue(569, ((byte*)pDat)[56292]);
                propRec.SetValue(570, ((byte*)pDat)[56293]);
                // Index 571 is not written here; the indexes jump from 570 to 572.
                propRec.SetValue(572, 1 == ((byte*)pDat)[56294]);
                i = 0;
                sbyte* pAt56296 = (sbyte*)pDat + 56296;
                do
                {
                    // This reads the single bytes 56296 to 56327, indexed by i, without moving the
                    // pointer.
                    propRec.SetValue(573, i, ((byte*)pAt56296)[i]);
                    i++;
                } while (i < 32);
                propRec.SetValue(574, 1 == ((byte*)pDat)[56328]);
                propRec.SetValue(575, 1 == ((byte*)pDat)[56329]);
                propRec.SetValue(576, 1 == ((byte*)pDat)[56330]);
                propRec.SetValue(577, 1 == ((byte*)pDat)[56331]);
                propRec.SetValue(578, ((byte*)pDat)[56332]);
                propRec.SetValue(579, 1 == ((byte*)pDat)[56333]);
                propRec.SetValue(580, 1 == ((byte*)pDat)[56334]);
                propRec.SetValue(581, 1 == ((byte*)pDat)[56335]);
                propRec.SetValue(582, 1 == ((byte*)pDat)[56336]);
                propRec.SetValue(583, 1 == ((byte*)pDat)[56337]);
                propRec.SetValue(584, 1 == ((byte*)pDat)[56338]);
                propRec.SetValue(585, 1 == ((byte*)pDat)[56339]);
                i = 0;
                sbyte* pAt56340 = (sbyte*)pDat + 56340;
                do
                {
                    // These are 31 one-byte flags at 56340 to 56370, using the exactly-1 rule.
                    propRec.SetValue(586, i, 1 == ((byte*)pAt56340)[i]);
                    i++;
                } while (i < 31);
                propRec.SetValue(587, ((byte*)pDat)[56372]);
                propRec.SetValue(588, ((byte*)pDat)[56373]);
                propRec.SetValue(589, 1 == ((byte*)pDat)[56374]);
                // These are two 16-bit Endian values at 56376 and 56378. Bytes 56375 and 56380 to
                // 56391 are not read as scalars; the loop below covers 56380 onward.
                propRec.SetValue(590, Endian(*(ushort*)((byte*)pDat + 56376)));
                propRec.SetValue(591, Endian(*(ushort*)((byte*)pDat + 56378)));
                // The three 4-byte arrays are created once and refilled on each pass before being
                // handed to SetValue again for the next i.
                byte[] leadBytes = new byte[4];
                byte[] midBytes = new byte[4];
                byte[] tailBytes = new byte[4];
                i = 0;
                // The pointer sits 12 bytes into each 16-byte record. For i=0, lead is
                // 56380–56383, mid is 56384–56387, tail is 56388–56391 and the flag is 56392. For
                // i=1 everything moves up by 16, so the flag is at 56408.
                sbyte* pAt56392 = (sbyte*)pDat + 56392;
                do
                {
                    j = 0;
                    do
                    {
                        leadBytes[j] = ((byte*)pAt56392)[j - 8 - 4];
                        midBytes[j] = ((byte*)pAt56392)[j - 8];
                        tailBytes[j] = ((byte*)pAt56392)[j - 8 + 4];
                        j++;
                    } while (j < 4);
                    propRec.SetValue(592, i, leadBytes);
                    propRec.SetValue(593, i, midBytes);
                    propRec.SetValue(594, i, tailBytes);
                    propRec.SetValue(595, i, 1 == ((byte*)pAt56392)[0]);
                    i++;
                    pAt56392 += 16;
                } while (i < 2);
                propRec.SetValue(596, 1 == ((byte*)pDat)[56412]);
                propRec.SetValue(597, ((byte*)pDat)[56413]);
                // The two 64-byte blocks are contiguous: head covers 56416–56479 and body covers
                // 56480–56543. New arrays are allocated here, separate from those in the loop
                // above.
                byte[] headBytes = new byte[64];
                byte[] bodyBytes = new byte[64];
                j = 0;
                do
                {
                    headBytes[j] = *((byte*)pDat + j - 64 + 56480);
                    bodyBytes[j] = *((byte*)pDat + j + 56480);
                    j++;
                } while (j < 64);
                propRec.SetValue(598, headBytes);
                propRec.SetValue(599, bodyBytes);
                propRec.SetValue(600, ((byte*)pDat)[56544]);
                // These are fixed-width strings at 56548 (64 bytes), 56612 (64) and 56676 (256).
                // Each offset equals the previous offset plus its width.
                string strValue = GetStringUtf8((byte*)pDat + 56548, 64);
                propRec.SetValue(601, strValue);
                strValue = GetStringUtf8((byte*)pDat + 56612, 64);
                propRec.SetValue(602, strValue);
                strValue = GetStringUtf8((byte*)pDat + 56676, 256);
                propRec.SetValue(603, strValue);
                propRec.SetValue(604, ((byte*)pDat)[56932]);
                propRec.SetValue(605, 1 == ((byte*)pDat)[56933]);
                propRec.SetValue(606, 1 == ((byte*)pDat)[56934]);
                propRec.SetValue(607, 1 == ((byte*)pDat)[56935]);
                // Offsets 56936 to 56939 are skipped before this 16-bit value at 56940.
                propRec.SetValue(608, Endian(*(ushort*)((byte*)pDat + 56940)));
                propRec.SetValue(609, ((byte*)pDat)[56942]);
                // Two 512-byte strings sit back to back, at 56948 and 57460. The same shape
                // repeats at 57980 and 58492 after the next 16-bit value and byte.
                strValue = GetStringUtf8((byte*)pDat + 56948, 512);
                propRec.SetValue(610, strValue);
                strValue = GetStringUtf8((byte*)pDat + 57460, 512);
                propRec.SetValue(611, strValue);
                propRec.SetValue(612, Endian(*(ushort*)((byte*)pDat + 57972)));
                propRec.SetValue(613, ((byte*)pDat)[57974]);
                strValue = GetStringUtf8((byte*)pDat + 57980, 512);
                propRec.SetValue(614, strValue);
                strValue = GetStringUtf8((byte*)pDat + 58492, 512);
                propRec.SetValue(615, strValue);
                propRec.SetValue(616, Endian(*(ushort*)((byte*)pDat + 59004)));
                propRec.SetValue(617, ((byte*)pDat)[59006]);
                strValue = GetStringUtf8((byte*)pDat + 59012, 256);
                propRec.SetValue(618, strValue);
                propRec.SetValue(619, Endian(*(ushort*)((byte*)pDat + 59268)));
                propRec.SetValue(620, ((byte*)pDat)[59270]);
                propRec.SetValue(621, ((byte*)pDat)[59271]);
                strValue = GetStringUtf8((byte*)pDat + 59272, 256);
                propRec.SetValue(622, strValue);
                strValue = GetStringUtf8((byte*)pDat + 59528, 256);
                propRec.SetValue(623, strValue);
                // These 33-byte strings sit in 36-byte slots: 59784 and 59820 (=59784+36), so
                // three padding bytes follow each one.
                strValue = GetStringUtf8((byte*)pDat + 59784, 33);
                propRec.SetValue(624, strValue);
                strValue = GetStringUtf8((byte*)pDat + 59820, 33);
                propRec.SetValue(625, strValue);
                strValue = GetStringUtf8((byte*)pDat + 59856, 128);
                propRec.SetValue(626, strValue);
                j = 0;
                // There are four records of 260 bytes: a 256-byte string, then two bytes. The
                // pointer sits at the bytes, so the string is read from 256 bytes before it; for
                // j=0 the string is at 59984 and the bytes at 60240 and 60241.
                sbyte* pAt60240 = (sbyte*)pDat + 60240;
                do
                {
                    strValue = GetStringUtf8((byte*)pAt60240 - 256, 256);
                    propRec.SetValue(627, j, strValue);
                    propRec.SetValue(628, j, ((byte*)pAt60240)[0]);
                    propRec.SetValue(629, j, ((byte*)pAt60240)[1]);
                    j++;
                    pAt60240 += 260;
                } while (j < 4);
                propRec.SetValue(630, Endian(*(ushort*)((byte*)pDat + 61024)));
                propRec.SetValue(631, ((byte*)pDat)[61026]);
                k = 0;
                // These are eight 256-byte strings back to back from 61028 to 63075, stored as
                // index 632 entries 0 to 7.
                sbyte* pAt61028 = (sbyte*)pDat + 61028;
                do
                {
                    strValue = GetStringUtf8((byte*)pAt61028, 256);
                    propRec.SetValue(632, k, strValue);
                    k++;
                    pAt61028 += 256;
                } while (k < 8);
                propRec.SetValue(633, 1 == ((byte*)pDat)[63076]);
                strValue = GetStringUtf8((byte*)pDat + 63080, 256);
                propRec.SetValue(634, strValue);
                strValue = GetStringUtf8((byte*)pDat + 63336, 256);
                propRec.SetValue(635, strValue);
                strValue = GetStringUtf8((byte*)pDat + 63592, 33);
                propRec.SetValue(636, strValue);
                strValue = GetStringUtf8((byte*)pDat + 63628, 256);
                propRec.SetValue(637, strValue);
                strValue = GetStringUtf8((byte*)pDat + 63884, 256);
                propRec.SetValue(638, strValue);
                strValue = GetStringUtf8((byte*)pDat + 64140, 256);
                propRec.SetValue(639, strValue);
                strValue = GetStringUtf8((byte*)pDat + 64396, 256);
                propRec.SetValue(640, strValue);
                strValue = GetStringUtf8((byte*)pDat + 64652, 33);
                propRec.SetValue(641, strValue);
                strValue = GetStringUtf8((byte*)pDat + 64688, 33);
                propRec.SetValue(642, strValue);
                propRec.SetValue(643, ((byte*)pDat)[64724]);
                strValue = GetStringUtf8((byte*)pDat + 64728, 256);
                propRec.SetValue(644, strValue);
                propRec.SetValue(645, ((byte*)pDat)[64984]);
                // Offsets 64985 to 64987, 64990 and 64991 are not read between these bytes.
                propRec.SetValue(646, ((byte*)pDat)[64988]);
                propRec.SetValue(647, ((byte*)pDat)[64989]);
                propRec.SetValue(648, ((byte*)pDat)[64992]);
                propRec.SetValue(649, Endian(*(ushort*)((byte*)pDat + 64994)));
                strValue = GetStringUtf8((byte*)pDat + 64996, 256);
                propRec.SetValue(650, strValue);
                strValue = GetStringUtf8((byte*)pDat + 65252, 256);
                propRec.SetValue(651, strValue);
                propRec.SetValue(652, 1 == ((byte*)pDat)[65508]);
                propRec.SetValue(653, 1 == ((byte*)pDat)[65509]);
                propRec.SetValue(654, ((byte*)pDat)[65510]);
                propRec.SetValue(655, 1 == ((byte*)pDat)[65511]);
                propRec.SetValue(656, 1 == ((byte*)pDat)[65512]);
                // There are two cursors here. The first steps 8 bytes per record for seven flags
                // starting at 65516+8i. The second is carried forward from the inner loop, so flag
                // j of record i sits at 65548+128i+4j.
                sbyte* pAt65517 = (sbyte*)pDat + 65517;
                sbyte* pAt65548 = (sbyte*)pDat + 65548;
                i = 0;
                do
                {
                    propRec.SetValue(657, i, 1 == ((byte*)pAt65517)[-1]);
                    propRec.SetValue(658, i, 1 == ((byte*)pAt65517)[0]);
                    propRec.SetValue(659, i, 1 == ((byte*)pAt65517)[1]);
                    propRec.SetValue(660, i, 1 == ((byte*)pAt65517)[2]);
                    propRec.SetValue(661, i, 1 == ((byte*)pAt65517)[3]);
                    propRec.SetValue(662, i, 1 == ((byte*)pAt65517)[4]);
                    propRec.SetValue(663, i, 1 == ((byte*)pAt65517)[5]);
                    j = 0;
                    sbyte* pFlag = pAt65548;
                    do
                    {
                        // Only the first byte of each 4-byte flag slot is tested, and it is true
                        // only when that byte is exactly 1.
                        propRec.SetValue(664, i, j, 1 == ((byte*)pFlag)[0]);
                        j++;
                        pFlag += 4;
                    } while (j < 32);
                    i++;
                    pAt65517 += 8;
                    // This carries the inner cursor forward, so the next record's 32 flags follow
                    // the previous record's flags directly. The last flag read is at
                    // 65548+384+124=66056.
                    pAt65548 = pFlag;
                } while (i < 4);
                // These five values are written under an explicit index 0 rather than as scalars.
                strValue = GetStringUtf8((byte*)pDat + 66060, 33);
                propRec.SetValue(665, 0, strValue);
                strValue = GetStringUtf8((byte*)pDat + 66096, 33);
                propRec.SetValue(666, 0, strValue);
                propRec.SetValue(667, 0, 1 == ((byte*)pDat)[66132]);
                propRec.SetValue(668, 0, ((byte*)pDat)[66133]);
                propRec.SetValue(669, 0, ((byte*)pDat)[66134]);
                i = 0;
                // There are 16 records of 76 bytes: a 33-byte string at pointer-36, a 33-byte
                // string at the pointer, then a flag and two bytes at +36 to +38. Record 15 ends
                // at 66172+15*76+38=67350.
                sbyte* pAt66172 = (sbyte*)pDat + 66172;
                do
                {
                    strValue = GetStringUtf8((byte*)pAt66172 - 36, 33);
                    propRec.SetValue(670, i, strValue);
                    strValue = GetStringUtf8((byte*)pAt66172, 33);
                    propRec.SetValue(671, i, strValue);
                    propRec.SetValue(672, i, 1 == ((byte*)pAt66172)[36]);
                    propRec.SetValue(673, i, ((byte*)pAt66172)[37]);
                    propRec.SetValue(674, i, ((byte*)pAt66172)[38]);
                    i++;
                    pAt66172 += 76;
                } while (i < 16);
                strValue = GetStringUtf8((byte*)pDat + 67352, 33);
                propRec.SetValue(675, strValue);
                strValue = GetStringUtf8((byte*)pDat + 67388, 33);
                propRec.SetValue(676, strValue);
                i = 0;
                // There are eight records of 68 bytes, each a 64-byte string before the pointer,
                // then a flag and two bytes. For i=0 the string is at 67424 and the flag at 67488.
                sbyte* pAt67488 = (sbyte*)pDat + 67488;
                do
                {
                    strValue = GetStringUtf8((byte*)pAt67488 - 64, 64);
                    propRec.SetValue(677, i, strValue);
                    propRec.SetValue(678, i, 1 == ((byte*)pAt67488)[0]);
                    propRec.SetValue(679, i, ((byte*)pAt67488)[1]);
                    propRec.SetValue(680, i, ((byte*)pAt67488)[2]);
                    i++;
                    pAt67488 += 68;
                } while (i < 8);
                propRec.SetValue(681, ((byte*)pDat)[67968]);
                propRec.SetValue(682, ((byte*)pDat)[67969]);
                propRec.SetValue(683, ((byte*)pDat)[67970]);
                propRec.SetValue(684, ((byte*)pDat)[67971]);
                propRec.SetValue(685, ((byte*)pDat)[67972]);
                propRec.SetValue(686, 1 == ((byte*)pDat)[67973]);
                propRec.SetValue(687, 1 == ((byte*)pDat)[67974]);
                // Offset 67975 is skipped between index 687 and index 688.
                propRec.SetValue(688, ((byte*)pDat)[67976]);
                propRec.SetValue(689, ((byte*)pDat)[67977]);
                propRec.SetValue(690, ((byte*)pDat)[67978]);
                propRec.SetValue(691, ((byte*)pDat)[67979]);
                propRec.SetValue(692, ((byte*)pDat)[67980]);
                propRec.SetValue(693, ((byte*)pDat)[67981]);
                propRec.SetValue(694, ((byte*)pDat)[67982]);
                propRec.SetValue(695, ((byte*)pDat)[67983]);
                i = 0;
                // This is a 9×28 grid of 16-byte cells. The cursor carries across rows, so the
                // cell at (i, j) has its pointer at 67988+448i+16j and is read at offsets -4, -3,
                // 0, 1 and 4 to 10.
                sbyte* pAt67988 = (sbyte*)pDat + 67988;
                do
                {
                    j = 0;
                    sbyte* pCell = pAt67988;
                    do
                    {
                        propRec.SetValue(696, i, j, ((byte*)pCell)[-4]);
                        propRec.SetValue(697, i, j, ((byte*)pCell)[-3]);
                        propRec.SetValue(698, i, j, ((byte*)pCell)[0]);
                        propRec.SetValue(699, i, j, ((byte*)pCell)[1]);
                        propRec.SetValue(700, i, j, ((byte*)pCell)[4]);
                        propRec.SetValue(701, i, j, ((byte*)pCell)[5]);
                        propRec.SetValue(702, i, j, ((byte*)pCell)[6]);
                        propRec.SetValue(703, i, j, ((byte*)pCell)[7]);
                        propRec.SetValue(704, i, j, ((byte*)pCell)[8]);
                        propRec.SetValue(705, i, j, ((byte*)pCell)[9]);
                        propRec.SetValue(706, i, j, ((byte*)pCell)[10]);
                        j++;
                        pCell += 16;
                    } while (j < 28);
                    i++;
                    // The next row continues where the previous row's last cell left off; no
                    // separate row offset is applied.
                    pAt67988 = pCell;
                } while (i < 9);
                i = 0;
                // This is a 20×32 grid of 48-byte slots, also carried across rows, so the slot at
                // (i, j) has its pointer at 72018+1536i+48j. Twenty rows end at
                // 72016+30720=102736.
                sbyte* pAt72018 = (sbyte*)pDat + 72018;
                do
                {
                    j = 0;
                    sbyte* pSlot = pAt72018;
                    do
                    {
                        // Each slot repeats a 8-byte pattern of two 16-bit values and four bytes,
                        // five times (offsets -2 to 5, 6 to 13, up to 38 to 45). Offset 46 of the
                        // pointer is not read.
                        propRec.SetValue(707, i, j, Endian(*(ushort*)(pSlot - 2)));
                        propRec.SetValue(708, i, j, Endian(*(ushort*)pSlot));
                        propRec.SetValue(709, i, j, ((byte*)pSlot)[2]);
                        propRec.SetValue(710, i, j, ((byte*)pSlot)[3]);
                        propRec.SetValue(711, i, j, ((byte*)pSlot)[4]);
                        propRec.SetValue(712, i, j, ((byte*)pSlot)[5]);
                        propRec.SetValue(713, i, j, Endian(*(ushort*)(pSlot + 6)));
                        propRec.SetValue(714, i, j, Endian(*(ushort*)(pSlot + 8)));
                        propRec.SetValue(715, i, j, ((byte*)pSlot)[10]);
                        propRec.SetValue(716, i, j, ((byte*)pSlot)[11]);
                        propRec.SetValue(717, i, j, ((byte*)pSlot)[12]);
                        propRec.SetValue(718, i, j, ((byte*)pSlot)[13]);
                        propRec.SetValue(719, i, j, Endian(*(ushort*)(pSlot + 14)));
                        propRec.SetValue(720, i, j, Endian(*(ushort*)(pSlot + 16)));
                        propRec.SetValue(721, i, j, ((byte*)pSlot)[18]);
                        propRec.SetValue(722, i, j, ((byte*)pSlot)[19]);
                        propRec.SetValue(723, i, j, ((byte*)pSlot)[20]);
                        propRec.SetValue(724, i, j, ((byte*)pSlot)[21]);
                        propRec.SetValue(725, i, j, Endian(*(ushort*)(pSlot + 22)));
                        propRec.SetValue(726, i, j, Endian(*(ushort*)(pSlot + 24)));
                        propRec.SetValue(727, i, j, ((byte*)pSlot)[26]);
                        propRec.SetValue(728, i, j, ((byte*)pSlot)[27]);
                        propRec.SetValue(729, i, j, ((byte*)pSlot)[28]);
                        propRec.SetValue(730, i, j, ((byte*)pSlot)[29]);
                        propRec.SetValue(731, i, j, Endian(*(ushort*)(pSlot + 30)));
                        propRec.SetValue(732, i, j, Endian(*(ushort*)(pSlot + 32)));
                        propRec.SetValue(733, i, j, ((byte*)pSlot)[34]);
                        propRec.SetValue(734, i, j, ((byte*)pSlot)[35]);
                        propRec.SetValue(735, i, j, ((byte*)pSlot)[36]);
                        propRec.SetValue(736, i, j, ((byte*)pSlot)[37]);
                        propRec.SetValue(737, i, j, Endian(*(ushort*)(pSlot + 38)));
                        propRec.SetValue(738, i, j, Endian(*(ushort*)(pSlot + 40)));
                        propRec.SetValue(739, i, j, ((byte*)pSlot)[42]);
                        propRec.SetValue(740, i, j, ((byte*)pSlot)[43]);
                        propRec.SetValue(741, i, j, ((byte*)pSlot)[44]);
                        propRec.SetValue(742, i, j, ((byte*)pSlot)[45]);
                        j++;
                        pSlot += 48;
                    } while (j < 32);
                    i++;
                    pAt72018 = pSlot;
                } while (i < 20);
                i = 0;
                // There are 30 triples of bytes in 4-byte steps from 102736. The fourth byte of
                // each step is skipped, and the last triple ends at 102854.
                sbyte* pAt102737 = (sbyte*)pDat + 102737;
                do
                {
                    propRec.SetValue(743, i, ((byte*)pAt102737)[-1]);
                    propRec.SetValue(744, i, ((byte*)pAt102737)[0]);
                    propRec.SetValue(745, i, ((byte*)pAt102737)[1]);
                    i++;
                    pAt102737 += 4;
                } while (i < 30);
                propRec.SetValue(746, ((byte*)pDat)[102856]);
                propRec.SetValue(747, ((byte*)pDat)[102857]);
                propRec.SetValue(748, ((byte*)pDat)[102858]);
                propRec.SetValue(749, ((byte*)pDat)[102859]);
                propRec.SetValue(750, ((byte*)pDat)[102860]);
                propRec.SetValue(751, ((byte*)pDat)[102861]);
                propRec.SetValue(752, ((byte*)pDat)[102862]);
                propRec.SetValue(753, ((byte*)pDat)[102863]);
                i = 0;
                // These are 32 consecutive 16-bit Endian values at 102864 to 102927.
                sbyte* pAt102864 = (sbyte*)pDat + 102864;
                do
                {
                    propRec.SetValue(754, i, Endian(*(ushort*)pAt102864));
                    i++;
                    pAt102864 += 2;
                } while (i < 32);
                propRec.SetValue(755, ((byte*)pDat)[102928]);
                i = 0;
                // There are 32 records of 10 bytes from 102932: three 16-bit values then three
                // bytes. The last record ends at 102932+310+8=103250, the highest offset the field
                // mapping reads.
                sbyte* pAt102934 = (sbyte*)pDat + 102934;
                do
                {
                    propRec.SetValue(756, i, Endian(*(ushort*)(pAt102934 - 2)));
                    propRec.SetValue(757, i, Endian(*(ushort*)pAt102934));
                    propRec.SetValue(758, i, Endian(*(ushort*)(pAt102934 + 2)));
                    propRec.SetValue(759, i, ((byte*)pAt102934)[4]);
                    propRec.SetValue(760, i, ((byte*)pAt102934)[5]);
                    propRec.SetValue(761, i, ((byte*)pAt102934)[6]);
                    i++;
                    pAt102934 += 10;
                } while (i < 32);
                // This is reached only after every field above has been written into propRec.
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
        }
        /// <summary>
        /// Reverses the bits.
        /// </summary>
        /// <param name="nValue">The n value.</param>
        /// <returns>int</returns>
        protected int ReverseBits(int nValue)
        {
            // This returns the bitwise complement, not the bits in reversed order. For example, 0
            // gives -1 and 5 gives -6.
            return (~nValue);
        }
        /// <summary>
        /// Reverses the bits.
        /// </summary>
        /// <param name="dwValue">The dw value.</param>
        /// <returns>uint</returns>
        protected uint ReverseBits(uint dwValue)
        {
            // This also returns the complement, so 0u gives 0xFFFFFFFF.
            return (~dwValue);
        }
        /// <summary>
        /// Gets the software version.
        /// </summary>
        /// <returns>uint</returns>
        protected virtual uint GetSoftwareVersion()
        {
            // Always returns 0 here; a derived class can override it to report a different value.
            return 0;
        }
        /// <summary>
        /// SETUPs the sum value.
        /// </summary>
        /// <param name="dataPtr">The data PTR.</param>
        /// <param name="uiDataSize">Size of the UI data.</param>
        /// <returns>ushort</returns>
        protected virtual unsafe ushort SETUP_SumValue(byte* dataPtr, uint uiDataSize)
        {
            // For 103251 bytes the chunks are 32768, 32768, 32768 and 4947. Each chunk's folded
            // 16-bit result is added into a 32-bit total. Zero bytes skip the loop, leave sum at 0
            // and return 0xFFFF.
            uint sum = 0u;
            uint chunk;
            uint offset = 0u;
            if (uiDataSize != 0)
            {
                do
                {
                    uint size;
                    // The 32768-byte cap keeps every chunk after the first starting at an even
                    // offset from dataPtr. This means each chunk's alignment branch in
                    // SETUP_getCksumBad matches the first chunk's.
                    if (uiDataSize > 32768)
                    {
                        size = 32768u;
                    }
                    else
                    {
                        size = uiDataSize;
                    }
                    chunk = size;
                    // Each chunk result is already complemented, and the total here is the sum of
                    // those complements.
                    sum += SETUP_getCksumBad(dataPtr + offset, chunk);
                    uiDataSize -= chunk;
                    offset = chunk + offset;
                }
                while (uiDataSize != 0);
            }
            // The carries above bit 15 are folded back in. For example, 0x0001FFFF becomes
            // 0x1+0xFFFF=0x10000.
            sum = (sum >> 16) + (sum & 0xffff);
            // This is a second fold followed by a complement, truncated to 16 bits. Continuing the
            // example, 0x10000 plus its high part 1 gives 0x10001, whose complement is 0xFFFEFFFE,
            // and the result is 0xFFFE.
            return (ushort)~((sum >> 16) + sum);
        }
        /// <summary>
        /// SETUPs the get cksum bad.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="nbytes">The nbytes.</param>
        /// <returns>ushort</returns>
        protected unsafe ushort SETUP_getCksumBad(void* data, uint nbytes)
        {
            uint sum = 0u;
            uint index = 0u;
            byte* pData = (byte*)data;
            // The parity of the memory address, not of the offset, picks this branch. An odd
            // address takes the first byte as a high byte (shifted left 8), and the rest is summed
            // as aligned 16-bit words.
            if (((long)data & 1) != 0)
            {
                sum = (uint)(*(byte*)data << 8);
                pData = (byte*)data + 1;
                nbytes -= 1;
            }
            // Words are read through ushort pointers in host byte order; no Endian call is applied
            // here.
            uint words = nbytes >> 1;
            uint sumOdd;
            uint sumEven = sumOdd = 0u;
            // Two accumulators each take one word of a pair. With words=5, the limit is 4 and the
            // loop covers words 0 to 3. With words=4, the limit is 3 and it still covers 0 to 3.
            // With fewer than two words the loop is skipped.
            if (words >= 2)
            {
                uint limit = words - 1;
                do
                {
                    sumEven = *(ushort*)(pData + (int)index * 2) + sumEven;
                    sumOdd = *(ushort*)(pData + (int)index * 2 + 2) + sumOdd;
                    index += 2;
                }
                while (index < limit);
            }
            // This picks up the one word left over when words is odd. With words=5 it adds word 4;
            // with words=1 it adds word 0.
            if (index < words)
            {
                sum = *(ushort*)(pData + (int)index * 2) + sum;
            }
            sum = sumOdd + sumEven + sum;
            // A trailing odd byte is added unshifted as a low byte, the counterpart of the leading
            // odd-address byte that was shifted left 8.
            if (((byte)nbytes & 1) != 0)
            {
                sum = *(pData + (int)nbytes - 1) + sum;
            }
            // The 32-bit total is folded twice and complemented. The 16-bit result is then added
            // in SETUP_SumValue together with other chunks.
            sum = (sum >> 16) + (sum & 0xffff);
            return (ushort)~((sum >> 16) + (sum & 0xffff));
        }
        /// <summary>
        /// Checks the size bin NV3.
        /// </summary>
        /// <param name="len">The length.</param>
        /// <param name="model">The model.</param>
        /// <returns>uint</returns>
        protected uint CheckSizeBinNv3(int len, ref string model)
        {
            // An unknown length keeps 0xffff and leaves model exactly as the caller passed it.
            // Each recognised length returns a code from 0xfff9 to 0xfffe and sets one of two
            // model strings.
            uint result = 0xffff;
            // Lengths are matched exactly, with no range. For example, 103256 gives 0xfffe, while
            // 103257 falls through every test and returns 0xffff.
            if (103268 == len)
            {
                result = 0xfffd;
                model = "NV250";
                return result;
            }
            if (103300 == len)
            {
                result = 0xfffd;
                model = "NV300";
                return result;
            }
            if (103256 == len)
            {
                result = 0xfffe;
                model = "NV300";
                return result;
            }
            if (133832 == len)
            {
                result = 0xfffc;
                model = "NV300";
                return result;
            }
            if (133912 == len)
            {
                result = 0xfffb;
                model = "NV300";
                return result;
            }
            if (133920 == len)
            {
                result = 0xfffa;
                model = "NV300";
                return result;
            }
            // This length, like 103268 and 103300, yields 0xfffd; the code alone does not tell the
            // two model strings apart.
            if (103304 == len)
            {
                result = 0xfffd;
                model = "NV250";
                return result;
            }
            if (133836 == len)
            {
                result = 0xfffb;
                model = "NV250";
                return result;
            }
            if (133916 == len)
            {
                result = 0xfffa;
                model = "NV250";
                return result;
            }
            // This is the only recognised length without an early return. It reaches the same
            // final return with 0xfff9 and its model string set.
            if (133924 == len)
            {
                result = 0xfff9;
                model = "NV250";
            }
            // Reached for the 133924 length and for every unrecognised length.
            return result;
        }
    }
}
