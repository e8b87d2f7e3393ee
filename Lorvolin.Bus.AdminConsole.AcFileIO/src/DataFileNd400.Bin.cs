/*
 * Reads and writes ND400 .bin files as a header, a self-describing property block and a trailing
 * checksum. SaveBin serialises every property listed by GetValuePropertyKinds into the block
 * through Nd4Writer, then stamps the version, software version and checksum. LoadBin checks the
 * header and hands the bytes to LoadBinNd4, which verifies the sum and replays the block through
 * Nd4Reader as SetValue calls. The public LoadBinNd4 overload takes the same path with a recording
 * RecPropertiesNd4V34x from DataFile, producing one CSV record per value. Writer and reader mirror
 * each other, so a change to one encoding must be made in both; DataFileCtrlHd600v10x reuses both
 * block methods starting at offset 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// ND400 設定ファイル（.bin）の読み書き
    /// </summary>
    /// <remarks>
    /// ND400 の .bin の実際の配置は元のコードのどこにもない（LoadBin/SaveBin の本体がない）。以下はこのクラスが
    /// 書いたファイルを読み戻すための仮の配置で、実機が書いたファイルは読めない。元のコードに合わせたのは
    /// [4..5] のバージョンとファイルサイズ（CheckSizeBinNd4、各版の CheckVerBin/CheckSizeBin）だけで、
    /// チェックサムの位置は NV300 の LoadBinNv に倣った仮のもの。
    /// 配置：[4..5] ファイルバージョン、[8..11] ソフト版数（いずれもビッグエンディアン）、
    /// [16..] RecProperties の値取得テーブルに登録された全プロパティを番号順に並べたブロック、
    /// 末尾 4 バイト目から 2 バイトに先頭 (サイズ-5) バイトのチェックサム（NV300 と同じ位置関係）。
    /// ブロック：番号(2)、型(1)、添字数(0～2)(1)、各次元の要素数(2)、値。値は int 4 バイト、bool 1 バイト、
    /// 文字列・バイト列は長さ(2)＋内容(UTF-8)。番号 0xFFFF で終わり、残りは 0。
    /// ファイルサイズとバージョンは、このクラスが受け付ける組み合わせのうち最も新しいもの。
    /// </remarks>
    public partial class DataFileNd400
    {
        /// <summary>
        /// SaveBin keeps the last size in this array that passes both checks, so the order of
        /// entries decides which size is chosen.
        /// </summary>
        private static readonly int[] s_nd4FileSizes = { 93288, 93808, 93820, 96160, 96424, 97776, 97844, 97852 };
        /// <summary>
        /// The block starts after 16 header bytes, which hold the version at 4 and the software
        /// version at 8.
        /// </summary>
        private const int ND4_HEADER_SIZE = 16;
        /// <summary>
        /// A property number of 0xFFFF ends the block, so no property can be stored under that
        /// number.
        /// </summary>
        private const ushort ND4_END_MARK = 0xFFFF;
        /// <summary>
        /// Caps how many indices are probed per dimension when writing; longer arrays are cut at
        /// 1024 entries.
        /// </summary>
        private const int ND4_MAX_INDEX = 1024;

        /// <summary>
        /// These numbers are stored in the file, so changing one breaks reading files written
        /// earlier; 6 is not used.
        /// </summary>
        private enum Nd4ValueKind : byte
        {
            Int = 1,
            Bool = 2,
            String = 3,
            Float = 4,
            DateTime = 5,
            Bytes = 7
        }

        #region override
        protected override unsafe int LoadBin(string fileName, RecProperties propRec)
        {
            byte[] data = null;
            int ret = ReadBinFile(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // This path only needs the 16 header bytes; the length is not matched against
            // s_nd4FileSizes here.
            if (ND4_HEADER_SIZE > data.Length)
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
            }
            // The pin is released before checksum and block parsing, which work on the managed
            // array.
            return LoadBinNd4(data, propRec);
        }

        /// <summary>
        /// 設定ファイルを CSV 変換用に読む（既知サイズとそのバージョン・チェックサムを確認し、読んだ値を
        /// 1 値 1 件で recProp に加える）。戻り値は DataFile.eRetFileAccess。
        /// </summary>
        public unsafe int LoadBinNd4(string fileName, ref List<RecStructData> recProp)
        {
            byte[] data = null;
            int ret = ReadBinFile(fileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return DataFile.ToFileAccess(ret);
            }
            // CheckSizeBinNd4 maps a file length to its header version; an unknown length gives
            // UNKNOWN_HEADER_VER and is reported as a size error.
            ushort ver = (ushort)CheckSizeBinNd4(data.Length);
            if (AppConst.UNKNOWN_HEADER_VER == ver)
            {
                return (int)DataFile.eRetFileAccess.ErrStructSize;
            }
            fixed (byte* p = data)
            {
                // The version stored at [4..5] must equal the one implied by the length, otherwise
                // the content counts as wrong.
                if (ver != Endian(*(ushort*)(p + 4)))
                {
                    return (int)DataFile.eRetFileAccess.ErrFileReadContents;
                }
            }
            // The recording wrapper's SetValue calls land in recProp in block order, and the
            // AppErr status is folded into eRetFileAccess.
            return DataFile.ToFileAccess(LoadBinNd4(data, DataFile.RecordingProperties<RecPropertiesNd4V34x>(recProp)));
        }

        /// <summary>
        /// チェックサムを確かめて設定値を読む
        /// </summary>
        private unsafe int LoadBinNd4(byte[] data, RecProperties propRec)
        {
            fixed (byte* p = data)
            {
                // Sums everything except the last 5 bytes; for a 93288-byte file, bytes 0..93282
                // are summed and the big-endian sum sits at 93284.
                ushort calcSum = SETUP_SumValue(p, (uint)(data.Length - 5));
                ushort fileSum = Endian(*(ushort*)(p + data.Length - 4));
                if (calcSum != fileSum)
                {
                    AppLog.Write(string.Format(null, "CheckSum Error! [Sum:0x{0:X04}][File:0x{1:X04}]", calcSum, fileSum));
                    return AppErr.ERR_SETUP_FILE_CHECKSUM;
                }
            }
            try
            {
                // A read past the block limit or an unknown type byte throws and becomes
                // ERR_SETUP_FILE_INVALID_SETTING; values already set before the failure remain
                // set.
                ReadPropertiesNd4(data, propRec);
            }
            catch (Exception ex)
            {
                AppLog.Write(ex.ToString());
                return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
            }
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        protected override unsafe int ValidSetupFileBin(string strFileName)
        {
            byte[] data = null;
            int ret = ReadBinFile(strFileName, ref data);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            if (ND4_HEADER_SIZE > data.Length)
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
            int size = 0;
            ushort version = 0;
            // Each candidate length gets its version from CheckSizeBinNd4, and both the length and
            // that version must be accepted.
            foreach (int len in s_nd4FileSizes)
            {
                ushort ver = (ushort)CheckSizeBinNd4(len);
                if (AppErr.ERR_SETUP_FILE_NORMAL == CheckSizeBin(len) && AppErr.ERR_SETUP_FILE_NORMAL == CheckVerBin(ver))
                {
                    size = len;
                    version = ver;
                }
            }
            if (0 == size)
            {
                return AppErr.ERR_SETUP_FILE_UNMATCH_VER;
            }

            byte[] data = new byte[size];
            try
            {
                // A limit of size - 5 keeps the block out of the checksum area; when the block is
                // full, Nd4Writer throws IndexOutOfRangeException.
                WritePropertiesNd4(data, size - 5, propRec);
            }
            catch (IndexOutOfRangeException)
            {
                // 設定値がファイルに収まらない
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            catch (Exception ex)
            {
                AppLog.Write(ex.ToString());
                return AppErr.ERR_SETUP_FILE_INVALID_SETTING;
            }
            // The header and checksum are written last so the sum covers the finished block and
            // header.
            fixed (byte* p = data)
            {
                *(ushort*)(p + 4) = Endian(version);
                *(uint*)(p + 8) = Endian(GetSoftwareVersion());
                *(ushort*)(p + size - 4) = Endian(SETUP_SumValue(p, (uint)(size - 5)));
            }
            return WriteBinary(strFileName, data);
        }
        #endregion

        #region 書き込み
        // HD600 (DataFileCtrlHd600v10x) writes its block with these too, from its own start
        internal static void WritePropertiesNd4(byte[] data, int limit, RecProperties propRec, int start = ND4_HEADER_SIZE)
        {
            // w holds the write position, and every write is checked against limit.
            Nd4Writer w = new Nd4Writer(data, start, limit);
            // The order returned by GetValuePropertyKinds becomes the block order, and therefore
            // the record order when reading for CSV.
            foreach (int kind in propRec.GetValuePropertyKinds())
            {
                int dims;
                Nd4ValueKind vk;
                // Types outside the six kinds, or with more than two dimensions, are skipped
                // without writing anything.
                if (!GetKindNd4(propRec, kind, out vk, out dims))
                {
                    continue;
                }
                object value;
                List<object> values = new List<object>();
                List<ushort> extents = new List<ushort>();
                if (0 == dims)
                {
                    // A scalar whose GetValue fails is left out rather than written with a default
                    // value.
                    if (!TryGetNd4(propRec, kind, vk, out value))
                    {
                        continue;
                    }
                    values.Add(value);
                }
                else
                {
                    // Indices are probed from 0 until GetValue fails, so a gap ends the array: if
                    // [3] fails, only [0..2] are written even if [4] exists.
                    int n = 0;
                    int extentPos = extents.Count;
                    // A placeholder count, filled in once the number of rows is known.
                    extents.Add(0);
                    // The loop condition fetches [i] (or [i, 0]) into value; for one dimension,
                    // that fetched value is the one stored.
                    for (int i = 0; i < ND4_MAX_INDEX && TryGetNd4(propRec, kind, vk, out value, i, 0, dims); i++)
                    {
                        n++;
                        if (1 == dims)
                        {
                            values.Add(value);
                            continue;
                        }
                        // Each row gets its own inner count, probed from j = 0 the same way; rows
                        // holding 3 and 2 entries give extents [2, 3, 2] followed by five values.
                        int m = 0;
                        int innerPos = extents.Count;
                        extents.Add(0);
                        for (int j = 0; j < ND4_MAX_INDEX && TryGetNd4(propRec, kind, vk, out value, i, j, dims); j++)
                        {
                            m++;
                            values.Add(value);
                        }
                        extents[innerPos] = (ushort)m;
                    }
                    extents[extentPos] = (ushort)n;
                }

                // Nothing is written until all values have been collected, so a property skipped
                // above leaves no partial entry.
                w.UShort((ushort)kind);
                w.Byte((byte)vk);
                w.Byte((byte)dims);
                foreach (ushort extent in extents)
                {
                    w.UShort(extent);
                }
                foreach (object v in values)
                {
                    w.Value(vk, v);
                }
            }
            // The end mark passes through the same limit check, so a block that fills exactly up
            // to limit still fails here.
            w.UShort(ND4_END_MARK);
        }

        private static bool GetKindNd4(RecProperties propRec, int kind, out Nd4ValueKind vk, out int dims)
        {
            // vk stays 0 for types not listed below, and the return value rejects it.
            Type t = propRec.GetValueType(kind, out dims);
            vk = 0;
            if (typeof(int) == t) vk = Nd4ValueKind.Int;
            else if (typeof(bool) == t) vk = Nd4ValueKind.Bool;
            else if (typeof(string) == t) vk = Nd4ValueKind.String;
            else if (typeof(float) == t) vk = Nd4ValueKind.Float;
            else if (typeof(DateAndTime) == t) vk = Nd4ValueKind.DateTime;
            else if (typeof(byte[]) == t) vk = Nd4ValueKind.Bytes;
            // ND400 系の値取得テーブルにある型と添字数（添字 3 つ・Rectangle はない）
            return 0 != vk && 0 <= dims && dims <= 2;
        }

        private static bool TryGetNd4(RecProperties propRec, int kind, Nd4ValueKind vk, out object value)
        {
            return TryGetNd4(propRec, kind, vk, out value, 0, 0, 0);
        }

        /// <summary>
        /// 公開 GetValue で値を取得する（取得できない添字・型は false）
        /// </summary>
        private static bool TryGetNd4(RecProperties p, int kind, Nd4ValueKind vk, out object value, int i, int j, int dims)
        {
            // ret starts at -1, so a vk outside the switch yields false.
            value = null;
            int ret = -1;
            try
            {
                switch (vk)
                {
                    case Nd4ValueKind.Int:
                        {
                            int v = 0;
                            // Any nonzero GetValue status means the index or type is not
                            // available.
                            ret = (0 == dims) ? p.GetValue(kind, ref v) : (1 == dims) ? p.GetValue(kind, i, ref v) : p.GetValue(kind, i, j, ref v);
                            value = v;
                            break;
                        }
                    case Nd4ValueKind.Bool:
                        {
                            bool v = false;
                            ret = (0 == dims) ? p.GetValue(kind, ref v) : (1 == dims) ? p.GetValue(kind, i, ref v) : p.GetValue(kind, i, j, ref v);
                            value = v;
                            break;
                        }
                    case Nd4ValueKind.String:
                        {
                            string v = string.Empty;
                            ret = (0 == dims) ? p.GetValue(kind, ref v) : (1 == dims) ? p.GetValue(kind, i, ref v) : p.GetValue(kind, i, j, ref v);
                            value = v;
                            break;
                        }
                    case Nd4ValueKind.Float:
                        {
                            float v = 0;
                            // Floats are handled only as scalars; DateAndTime and byte arrays
                            // allow at most one dimension.
                            if (0 != dims) return false;
                            ret = p.GetValue(kind, ref v);
                            value = v;
                            break;
                        }
                    case Nd4ValueKind.DateTime:
                        {
                            DateAndTime v = null;
                            if (1 < dims) return false;
                            ret = (0 == dims) ? p.GetValue(kind, ref v) : p.GetValue(kind, i, ref v);
                            value = v;
                            break;
                        }
                    case Nd4ValueKind.Bytes:
                        {
                            byte[] v = null;
                            if (1 < dims) return false;
                            ret = (0 == dims) ? p.GetValue(kind, ref v) : p.GetValue(kind, i, ref v);
                            value = v;
                            break;
                        }
                }
            }
            catch (Exception)
            {
                // An exception from GetValue counts as not available and ends the probing loop.
                return false;
            }
            return 0 == ret;
        }
        #endregion

        #region 読み込み
        internal static void ReadPropertiesNd4(byte[] data, RecProperties propRec, int start = ND4_HEADER_SIZE, int end = -1)
        {
            // The default end is length - 5, where the checksum area begins; HD600 passes 0 and
            // the inflated length instead.
            Nd4Reader r = new Nd4Reader(data, start, (0 > end) ? data.Length - 5 : end);
            while (true)
            {
                ushort kind = r.UShort();
                if (ND4_END_MARK == kind)
                {
                    break;
                }
                // The type byte is cast without a check; an unknown value reaches Nd4Reader.Value
                // and throws FormatException.
                Nd4ValueKind vk = (Nd4ValueKind)r.Byte();
                int dims = r.Byte();
                if (0 == dims)
                {
                    // Every value is consumed even if SetNd4 declines it, so the reader stays
                    // aligned with the next entry.
                    SetNd4(propRec, kind, r.Value(vk), 0, 0, 0);
                    continue;
                }
                // For one dimension this is the number of values; for two, it is the number of
                // rows, followed by one inner count per row.
                int n = r.UShort();
                if (1 == dims)
                {
                    for (int i = 0; i < n; i++)
                    {
                        SetNd4(propRec, kind, r.Value(vk), i, 0, 1);
                    }
                    continue;
                }
                // All inner counts are read before any value, matching the order in which the
                // writer emits them.
                int[] m = new int[n];
                for (int i = 0; i < n; i++)
                {
                    m[i] = r.UShort();
                }
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < m[i]; j++)
                    {
                        SetNd4(propRec, kind, r.Value(vk), i, j, 2);
                    }
                }
            }
        }

        /// <summary>
        /// 公開 SetValue で値を設定する（このモデルにない・受け付けない値は設定しない）
        /// </summary>
        private static void SetNd4(RecProperties p, int kind, object value, int i, int j, int dims)
        {
            // Only RecPropertiesException is swallowed, so a property unknown to this model is
            // skipped; other exceptions propagate and stop LoadBinNd4.
            try
            {
                if (value is int)
                {
                    int v = (int)value;
                    if (0 == dims) p.SetValue(kind, v); else if (1 == dims) p.SetValue(kind, i, v); else p.SetValue(kind, i, j, v);
                }
                else if (value is bool)
                {
                    bool v = (bool)value;
                    if (0 == dims) p.SetValue(kind, v); else if (1 == dims) p.SetValue(kind, i, v); else p.SetValue(kind, i, j, v);
                }
                else if (value is string)
                {
                    string v = (string)value;
                    if (0 == dims) p.SetValue(kind, v); else if (1 == dims) p.SetValue(kind, i, v); else p.SetValue(kind, i, j, v);
                }
                else if (value is float)
                {
                    // Floats are set as scalars only, ignoring i, j and dims, matching the writer.
                    p.SetValue(kind, (float)value);
                }
                else if (value is DateAndTime)
                {
                    DateAndTime v = (DateAndTime)value;
                    if (0 == dims) p.SetValue(kind, v); else p.SetValue(kind, i, v);
                }
                else if (value is byte[])
                {
                    byte[] v = (byte[])value;
                    if (0 == dims) p.SetValue(kind, v); else p.SetValue(kind, i, v);
                }
            }
            catch (RecPropertiesException)
            {
                // このモデルにないプロパティ
            }
        }
        #endregion

        #region バイト列
        /// <summary>
        /// A bounded big-endian writer; it throws before writing, so the byte at limit is never
        /// touched.
        /// </summary>
        private sealed class Nd4Writer
        {
            private readonly byte[] m_data;
            private readonly int m_limit;
            private int m_pos;

            public Nd4Writer(byte[] data, int pos, int limit)
            {
                m_data = data;
                m_pos = pos;
                m_limit = limit;
            }

            public void Byte(byte b)
            {
                // SaveBin maps this exception to ERR_SETUP_FILE_SIZE_INVALID.
                if (m_pos >= m_limit)
                {
                    throw new IndexOutOfRangeException();
                }
                m_data[m_pos++] = b;
            }

            public void UShort(ushort v)
            {
                Byte((byte)(v >> 8));
                Byte((byte)v);
            }

            public void Int(int v)
            {
                // Written as two big-endian halves: 0x12345678 becomes 12 34 56 78.
                UShort((ushort)(v >> 16));
                UShort((ushort)v);
            }

            public void Bytes(byte[] v)
            {
                // Null is written as length 0 and reads back as an empty array, not null.
                if (null == v)
                {
                    v = new byte[0];
                }
                UShort((ushort)v.Length);
                foreach (byte b in v)
                {
                    Byte(b);
                }
            }

            public void Value(Nd4ValueKind vk, object v)
            {
                switch (vk)
                {
                    case Nd4ValueKind.Int: Int((int)v); break;
                    case Nd4ValueKind.Bool: Byte((byte)((bool)v ? 1 : 0)); break;
                    case Nd4ValueKind.String: Bytes(Encoding.UTF8.GetBytes((string)v ?? string.Empty)); break;
                    // The float is stored as its IEEE bit pattern through an int, and the reader
                    // restores it the same way.
                    case Nd4ValueKind.Float: Int(BitConverter.ToInt32(BitConverter.GetBytes((float)v), 0)); break;
                    case Nd4ValueKind.DateTime:
                        {
                            // Null is written as a default DateAndTime; the five 16-bit fields
                            // follow year, month, day, hour, minute order, which the reader must
                            // match.
                            DateAndTime d = (DateAndTime)v ?? new DateAndTime();
                            UShort(d.TimeYear); UShort(d.TimeMonth); UShort(d.TimeDay); UShort(d.TimeHour); UShort(d.TimeMinute);
                            break;
                        }
                    case Nd4ValueKind.Bytes: Bytes((byte[])v); break;
                }
            }
        }

        /// <summary>
        /// Mirrors Nd4Writer: every read is checked against limit and throws
        /// IndexOutOfRangeException past it.
        /// </summary>
        private sealed class Nd4Reader
        {
            private readonly byte[] m_data;
            private readonly int m_limit;
            private int m_pos;

            public Nd4Reader(byte[] data, int pos, int limit)
            {
                m_data = data;
                m_pos = pos;
                m_limit = limit;
            }

            public byte Byte()
            {
                if (m_pos >= m_limit)
                {
                    throw new IndexOutOfRangeException();
                }
                return m_data[m_pos++];
            }

            public ushort UShort()
            {
                // The high byte is read first, in its own statement, so the byte order stays
                // explicit.
                int hi = Byte();
                return (ushort)((hi << 8) | Byte());
            }

            public int Int()
            {
                int hi = UShort();
                // Reverses the writer's split; a high half of 0xFFFF gives a negative int, so FF
                // FF FF FE reads as -2.
                return (hi << 16) | UShort();
            }

            public byte[] Bytes()
            {
                // Length-prefixed; a length of 0 gives an empty array.
                byte[] v = new byte[UShort()];
                for (int i = 0; i < v.Length; i++)
                {
                    v[i] = Byte();
                }
                return v;
            }

            public object Value(Nd4ValueKind vk)
            {
                switch (vk)
                {
                    case Nd4ValueKind.Int: return Int();
                    case Nd4ValueKind.Bool: return 0 != Byte();
                    case Nd4ValueKind.String: return Encoding.UTF8.GetString(Bytes());
                    case Nd4ValueKind.Float: return BitConverter.ToSingle(BitConverter.GetBytes(Int()), 0);
                    case Nd4ValueKind.DateTime:
                        {
                            DateAndTime d = new DateAndTime();
                            d.TimeYear = UShort(); d.TimeMonth = UShort(); d.TimeDay = UShort(); d.TimeHour = UShort(); d.TimeMinute = UShort();
                            return d;
                        }
                    case Nd4ValueKind.Bytes: return Bytes();
                }
                // Reached for any type byte without a case, such as 6.
                throw new FormatException("unknown value type " + vk);
            }
        }
        #endregion
    }
}
