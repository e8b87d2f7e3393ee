/*
 * Keeps each screen's per-equipment session table as text in a named shared memory and rebuilds it
 * on every call. Each public method reads the whole table with Read, changes it, and writes it all
 * back with Write, so nothing is cached between calls. The 12-byte area rows are not stored: Rows
 * builds them from the table, and WriteMemoryMap keeps only their image flags.
 * CheckUIDSearchMemory alone reads all six screens' memories.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 録画装置のセッション（UID）をプロセス間で共用するための共有メモリの表。
    /// 画面のプロセス（メイン・ライブモニタ）が作った共有メモリ（SharedMemoryName）に、機器ごとに
    /// 共用中の UID、表示エリア（プロセス区分）ごとの使用中 UID、状態取得の待ちフラグを置く。
    /// 呼び出し側が memMutex で排他してから使う。共有メモリがなければ（名前なし・作られていない・破棄済み）
    /// 表は空として読み、書き込みは残らない。
    /// 表の形式: 1行1機器 "機器ID;UID;待ちフラグ;エリア=UID,エリア=UID...;エリア=画像フラグ,..."（UTF-8、0 で終わる）。
    /// エリアの画像ログオンのフラグ（ASR500・VI のライブ）は、エリアごとの 12 バイトの行（機器ID、UID、待ちフラグ、
    /// 画像フラグ）として読み書きする（EquipmentIDProcGetStream・WriteMemoryMap）。
    /// </summary>
    public static class SharedMemoryComponent
    {
        /// <summary>共用中の UID がない（その機器の行がない）</summary>
        private const long NotLoggedOn = -1;

        /// <summary>
        /// One equipment row: Uid is the shared session, Parts maps each area number to the UID
        /// that area uses, and Flags maps each area to its image flag; SortedDictionary writes
        /// areas in ascending order.
        /// </summary>
        private class Entry
        {
            public long Uid;
            public int WaitFlag;
            public SortedDictionary<int, long> Parts = new SortedDictionary<int, long>();
            public SortedDictionary<int, short> Flags = new SortedDictionary<int, short>();
        }

        /// <summary>エリアの行の大きさ（機器ID 4、UID 4、待ちフラグ 2、画像フラグ 2）と数</summary>
        private const int RowSize = 12, RowCount = 64;

        /// <summary>
        /// エリアの行（64 行×12 バイト: 0 機器ID、4 エリアの UID、8 機器の待ちフラグ、10 エリアの画像フラグ）。
        /// UID を使っていないエリアの行は 0。
        /// </summary>
        public static MemoryStream EquipmentIDProcGetStream(SharedMemoryName shareMemName)
        {
            // The stream wraps a fresh 768-byte array, so writing to it changes nothing in shared
            // memory; WriteMemoryMap is the way to store changes.
            return new MemoryStream(Rows(Read(shareMemName)));
        }

        /// <summary>
        /// エリアの行に書く（EquipmentIDProcGetStream の位置）。書いた行の画像フラグを、その行の機器のエリアに置く。
        /// </summary>
        public static void WriteMemoryMap(SharedMemoryName shareMemName, byte[] data, int index, int count)
        {
            Dictionary<int, Entry> table = Read(shareMemName);
            byte[] rows = Rows(table);
            Array.Copy(data, 0, rows, index, count);
            // Visits every row the written range touches: index 24 with count 12 covers only area
            // 2, index 20 with count 8 covers areas 1 and 2, and count 0 visits none.
            for (int area = index / RowSize; area <= (index + count - 1) / RowSize && area < RowCount; area++)
            {
                Entry entry;
                // Only the image flag at offset 10 is kept, and only when the row's equipment ID
                // has an entry that already uses this area; the equipment ID, UID and wait flag
                // bytes written are not stored back.
                if (table.TryGetValue(BitConverter.ToInt32(rows, area * RowSize), out entry) && entry.Parts.ContainsKey(area))
                {
                    entry.Flags[area] = BitConverter.ToInt16(rows, area * RowSize + 10);
                }
            }
            Write(shareMemName, table);
        }

        private static byte[] Rows(Dictionary<int, Entry> table)
        {
            byte[] rows = new byte[RowSize * RowCount];
            foreach (KeyValuePair<int, Entry> row in table)
            {
                // Areas outside 0 to 63 have no row and are left out; an area with no flag gets 0.
                foreach (KeyValuePair<int, long> part in row.Value.Parts.Where(p => p.Key >= 0 && p.Key < RowCount))
                {
                    short partFlag;
                    row.Value.Flags.TryGetValue(part.Key, out partFlag);
                    BitConverter.GetBytes(row.Key).CopyTo(rows, part.Key * RowSize);
                    // The UID is written as a 4-byte int and the wait flag as 2 bytes, in
                    // BitConverter's byte order.
                    BitConverter.GetBytes((int)part.Value).CopyTo(rows, part.Key * RowSize + 4);
                    BitConverter.GetBytes((short)row.Value.WaitFlag).CopyTo(rows, part.Key * RowSize + 8);
                    BitConverter.GetBytes(partFlag).CopyTo(rows, part.Key * RowSize + 10);
                }
            }
            return rows;
        }

        /// <summary>
        /// 機器の共用中 UID: どのエリアも使っていなければ 0、行がなければ -1。
        /// </summary>
        public static long EquipmentIDSearch(SharedMemoryName shareMemName, int equipmentId)
        {
            Entry entry;
            if (!Read(shareMemName).TryGetValue(equipmentId, out entry))
            {
                return NotLoggedOn;
            }
            // Example: Parts {2=1234} with Uid 1234 gives 1234; an entry with no areas gives the
            // Uid set by the equipment-level setter; areas holding only 0 give 0.
            return entry.Parts.Values.Any(uid => uid > 0) || 0 == entry.Parts.Count ? entry.Uid : 0;
        }

        /// <summary>
        /// 機器の共用中 UID（カメラ直接の映像だけかどうかに関わらず同じ表を見る）。
        /// </summary>
        public static long EquipmentIDSearch(SharedMemoryName shareMemName, int equipmentId, bool cameraOnly)
        {
            // cameraOnly is not read.
            return EquipmentIDSearch(shareMemName, equipmentId);
        }

        /// <summary>機器の UID を使っているエリアの数</summary>
        public static int EquipmentIDSearchCount(SharedMemoryName shareMemName, int equipmentId)
        {
            Entry entry;
            return Read(shareMemName).TryGetValue(equipmentId, out entry) ? entry.Parts.Values.Count(uid => uid > 0) : 0;
        }

        /// <summary>機器の共用中 UID を置く（0 で共用をやめる）。</summary>
        public static void EquipmentIDProcPartSet(SharedMemoryName shareMemName, int equipmentId, long uid)
        {
            Dictionary<int, Entry> table = Read(shareMemName);
            // Get adds a row if it is missing, so this also creates the equipment's row; areas and
            // flags are left unchanged.
            Get(table, equipmentId).Uid = uid;
            Write(shareMemName, table);
        }

        /// <summary>エリアが機器の UID を使う（0 で使うのをやめる）。使い始めたエリアの UID が共用中の UID になる。</summary>
        public static void EquipmentIDProcPartSet(SharedMemoryName shareMemName, int equipmentId, int areaNo, long uid)
        {
            Dictionary<int, Entry> table = Read(shareMemName);
            Entry entry = Get(table, equipmentId);
            // A positive UID records the area and becomes the shared UID; zero or a negative value
            // removes the area and its flag but leaves Uid and the row in place.
            if (uid > 0)
            {
                entry.Parts[areaNo] = uid;
                entry.Uid = uid;
            }
            else
            {
                entry.Parts.Remove(areaNo);
                entry.Flags.Remove(areaNo);
            }
            Write(shareMemName, table);
        }

        /// <summary>機器の状態取得の待ちフラグ（0: 待ちなし、1: 待ち中）を置く。</summary>
        public static void EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName shareMemName, int equipmentId, int state)
        {
            Dictionary<int, Entry> table = Read(shareMemName);
            Get(table, equipmentId).WaitFlag = state;
            Write(shareMemName, table);
        }

        /// <summary>すべての機器の状態取得の待ちフラグを 0（待ちなし）にする（016 LiveMonitorIP の終了時）。</summary>
        public static void EquipmentIDProcWaitFlgAllOff(SharedMemoryName shareMemName)
        {
            Dictionary<int, Entry> table = Read(shareMemName);
            foreach (Entry entry in table.Values)
            {
                entry.WaitFlag = 0;
            }
            Write(shareMemName, table);
        }

        /// <summary>機器の状態取得の待ちフラグ</summary>
        public static int EquipmentIDProcWaitFlgCheckInfoShare(SharedMemoryName shareMemName, int equipmentId)
        {
            Entry entry;
            // No row reads as 0, the same as not waiting.
            return Read(shareMemName).TryGetValue(equipmentId, out entry) ? entry.WaitFlag : 0;
        }

        /// <summary>
        /// UID を録画装置に返してよいか: どの画面の共有メモリでも、機器のこの UID を使っている
        /// エリアがなければ true。
        /// </summary>
        public static bool CheckUIDSearchMemory(string uid, int equipmentId)
        {
            long value;
            // A UID that isn't an integer can't match any area's long value, so it is reported as
            // free.
            if (!long.TryParse(uid, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return true;
            }
            foreach (SharedMemoryName name in new[] { SharedMemoryName.MainSharedMem, SharedMemoryName.FullSharedMem,
                SharedMemoryName.LiveSharedMem, SharedMemoryName.Live1SharedMem, SharedMemoryName.Live2SharedMem, SharedMemoryName.Live3SharedMem })
            {
                Entry entry;
                // Only area UIDs are compared, not the equipment's shared Uid; one screen using
                // the UID is enough to block the return.
                if (Read(name).TryGetValue(equipmentId, out entry) && entry.Parts.Values.Contains(value))
                {
                    return false;
                }
            }
            return true;
        }

        private static Entry Get(Dictionary<int, Entry> table, int equipmentId)
        {
            Entry entry;
            if (!table.TryGetValue(equipmentId, out entry))
            {
                entry = new Entry();
                table.Add(equipmentId, entry);
            }
            return entry;
        }

        private static Dictionary<int, Entry> Read(SharedMemoryName shareMemName)
        {
            Dictionary<int, Entry> table = new Dictionary<int, Entry>();
            // Undefined, or a null read, gives an empty table.
            byte[] data = (shareMemName == SharedMemoryName.Undefined) ? null : SharedMemoryManager.ReadMemoryMap(shareMemName);
            if (data == null)
            {
                return table;
            }
            // The text ends at the first zero byte, or at the end of the buffer if there is none;
            // Write always appends one.
            int end = Array.IndexOf(data, (byte)0);
            string text = Encoding.UTF8.GetString(data, 0, (end < 0) ? data.Length : end);
            foreach (string line in text.Split('\n'))
            {
                string[] f = line.Split(';');
                // Lines with fewer than four fields, such as the empty piece after the final
                // newline, are skipped; a field that doesn't parse makes Parse throw.
                if (f.Length < 4)
                {
                    continue;
                }
                // Example: "7;1234;0;2=1234,5=1234;2=1" gives equipment 7 with Uid 1234 and wait
                // flag 0, areas 2 and 5 using 1234, and image flag 1 for area 2.
                Entry entry = new Entry
                {
                    Uid = long.Parse(f[1], CultureInfo.InvariantCulture),
                    WaitFlag = int.Parse(f[2], CultureInfo.InvariantCulture),
                };
                foreach (string part in f[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = part.Split('=');
                    entry.Parts[int.Parse(kv[0], CultureInfo.InvariantCulture)] = long.Parse(kv[1], CultureInfo.InvariantCulture);
                }
                // The fifth field is optional, so lines without image flags still load.
                foreach (string part in (f.Length > 4 ? f[4] : "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = part.Split('=');
                    entry.Flags[int.Parse(kv[0], CultureInfo.InvariantCulture)] = short.Parse(kv[1], CultureInfo.InvariantCulture);
                }
                // If an equipment ID repeats, the last line wins.
                table[int.Parse(f[0], CultureInfo.InvariantCulture)] = entry;
            }
            return table;
        }

        private static void Write(SharedMemoryName shareMemName, Dictionary<int, Entry> table)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<int, Entry> row in table)
            {
                // Each equipment becomes one newline-ended line in the five-field format, using
                // invariant culture so the numbers parse back in Read.
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0};{1};{2};{3};{4}\n", row.Key, row.Value.Uid, row.Value.WaitFlag,
                    string.Join(",", row.Value.Parts.Select(p => p.Key.ToString(CultureInfo.InvariantCulture) + "=" + p.Value.ToString(CultureInfo.InvariantCulture))),
                    string.Join(",", row.Value.Flags.Select(p => p.Key.ToString(CultureInfo.InvariantCulture) + "=" + p.Value.ToString(CultureInfo.InvariantCulture))));
            }
            byte[] textBytes = Encoding.UTF8.GetBytes(sb.ToString());
            // The extra zero byte marks the end of the text for Read.
            byte[] data = new byte[textBytes.Length + 1];
            Array.Copy(textBytes, data, textBytes.Length);
            // Undefined writes nothing, matching the empty table that Read gives for it.
            if (shareMemName != SharedMemoryName.Undefined)
            {
                SharedMemoryManager.WriteMemoryMap(shareMemName, data);
            }
        }
    }
}
