/*
 * Reads and writes the DDNS settings that HD600 v2.2x files keep right after the 25040-byte v1.0x
 * body. The area is 16 bytes of mode, flags, intervals and statuses, followed by four 512-byte URL
 * slots and one 256-byte host-name slot: 16 + 2048 + 256 = 2320 bytes. LoadDdns reads the file and
 * sets properties. SaveDdns rereads a file that has already been written, patches this area in
 * place and saves it again, so it must run after the main body has been written. Intervals are
 * big-endian 16-bit values, and text slots hold zero-terminated UTF-8.
 */
using System;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// HD600 v2.2x 設定ファイルの DDNS 設定（v1.0x の 25040 バイトの後ろに続く領域）
    /// </summary>
    public partial class DataFileCtrlHd600v22x
    {
        /// <summary>DDNS 設定の先頭位置（v1.0x のファイルサイズ）</summary>
        private const int DDNS_OFFSET = 25040;
        private const int DDNS_URL_SIZE = 512;
        private const int DDNS_HOST_SIZE = 256;
        /// <summary>DDNS 設定の大きさ</summary>
        private const int DDNS_SIZE = 16 + DDNS_URL_SIZE * 4 + DDNS_HOST_SIZE;

        /// <summary>
        /// ファイルの DDNS 設定をプロパティに読み込む（DDNS 領域のないファイルは何もしない）
        /// </summary>
        internal int LoadDdns(string fileName, RecProperties propRec)
        {
            byte[] buf = null;
            int ret = ReadBinFile(fileName, ref buf);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            // A file shorter than 25040 + 2320 = 27360 bytes, such as a 25040-byte v1.0x file,
            // counts as having no DDNS area and leaves the properties unchanged.
            if (buf.Length < DDNS_OFFSET + DDNS_SIZE)
            {
                return AppErr.ERR_SETUP_FILE_NORMAL;
            }
            int p = DDNS_OFFSET;
            // Byte 0 is the mode; in bytes 1..3 only the value 1 counts as true, so 2 or 0xFF read
            // as false.
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsMode, buf[p]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsTr069Enable, 1 == buf[p + 1]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetEnable, 1 == buf[p + 2]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateEnable, 1 == buf[p + 3]);
            // High byte first: 0x01, 0x2C give 300.
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsTr069AccessInterval, (buf[p + 4] << 8) | buf[p + 5]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, (buf[p + 6] << 8) | buf[p + 7]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, (buf[p + 8] << 8) | buf[p + 9]);
            // Bytes 13..15 are neither read nor written, which is why p then jumps by 16.
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsTr069RegistStatus, buf[p + 10]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetRegistStatus, buf[p + 11]);
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateRegistStatus, buf[p + 12]);
            p += 16;
            // Each text slot has a fixed size, and p advances by that size regardless of how long
            // the text is.
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsTr069RecorderURL, ReadText(buf, p, DDNS_URL_SIZE));
            p += DDNS_URL_SIZE;
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsTr069ServiceURL, ReadText(buf, p, DDNS_URL_SIZE));
            p += DDNS_URL_SIZE;
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetRecorderURL, ReadText(buf, p, DDNS_URL_SIZE));
            p += DDNS_URL_SIZE;
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetServiceURL, ReadText(buf, p, DDNS_URL_SIZE));
            p += DDNS_URL_SIZE;
            propRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, ReadText(buf, p, DDNS_HOST_SIZE));
            return AppErr.ERR_SETUP_FILE_NORMAL;
        }

        /// <summary>
        /// 保存済みファイルの DDNS 領域にプロパティの DDNS 設定を書き込む
        /// </summary>
        internal int SaveDdns(RecProperties propRec, string strFileName)
        {
            byte[] buf = null;
            int ret = ReadBinFile(strFileName, ref buf);
            if (AppErr.ERR_SETUP_FILE_NORMAL != ret)
            {
                return ret;
            }
            if (buf.Length < DDNS_OFFSET + DDNS_SIZE)
            {
                // Unlike LoadDdns, a short file is an error here because there is no area to
                // patch.
                return AppErr.ERR_SETUP_FILE_SIZE_INVALID;
            }
            int p = DDNS_OFFSET;
            // Only the low 8 bits survive the byte cast, so 300 would be stored as 44.
            buf[p] = (byte)GetInt(propRec, RecProperties.PropRecKind.NetDdnsMode);
            buf[p + 1] = (byte)(GetBool(propRec, RecProperties.PropRecKind.NetDdnsTr069Enable) ? 1 : 0);
            buf[p + 2] = (byte)(GetBool(propRec, RecProperties.PropRecKind.NetDdnsViewNetEnable) ? 1 : 0);
            buf[p + 3] = (byte)(GetBool(propRec, RecProperties.PropRecKind.NetDdnsUpdateEnable) ? 1 : 0);
            // Only the low 16 bits are stored, so 70000 becomes 4464.
            WriteUShort(buf, p + 4, GetInt(propRec, RecProperties.PropRecKind.NetDdnsTr069AccessInterval));
            WriteUShort(buf, p + 6, GetInt(propRec, RecProperties.PropRecKind.NetDdnsViewNetAccessInterval));
            WriteUShort(buf, p + 8, GetInt(propRec, RecProperties.PropRecKind.NetDdnsUpdateAccessInterval));
            buf[p + 10] = (byte)GetInt(propRec, RecProperties.PropRecKind.NetDdnsTr069RegistStatus);
            buf[p + 11] = (byte)GetInt(propRec, RecProperties.PropRecKind.NetDdnsViewNetRegistStatus);
            buf[p + 12] = (byte)GetInt(propRec, RecProperties.PropRecKind.NetDdnsUpdateRegistStatus);
            p += 16;
            WriteText(buf, p, DDNS_URL_SIZE, GetText(propRec, RecProperties.PropRecKind.NetDdnsTr069RecorderURL));
            p += DDNS_URL_SIZE;
            WriteText(buf, p, DDNS_URL_SIZE, GetText(propRec, RecProperties.PropRecKind.NetDdnsTr069ServiceURL));
            p += DDNS_URL_SIZE;
            WriteText(buf, p, DDNS_URL_SIZE, GetText(propRec, RecProperties.PropRecKind.NetDdnsViewNetRecorderURL));
            p += DDNS_URL_SIZE;
            WriteText(buf, p, DDNS_URL_SIZE, GetText(propRec, RecProperties.PropRecKind.NetDdnsViewNetServiceURL));
            p += DDNS_URL_SIZE;
            WriteText(buf, p, DDNS_HOST_SIZE, GetText(propRec, RecProperties.PropRecKind.NetDdnsUpdateHostName));
            // Any failure writing the patched buffer back is reported as
            // ERR_SETUP_FILE_INVALID_SETTING.
            return IsSuccess(Save(buf, strFileName)) ? AppErr.ERR_SETUP_FILE_NORMAL : AppErr.ERR_SETUP_FILE_INVALID_SETTING;
        }

        /// <summary>
        /// The GetValue status is ignored; the value starts at 0 and whatever it holds afterwards
        /// is returned.
        /// </summary>
        private static int GetInt(RecProperties propRec, RecProperties.PropRecKind kind)
        {
            int value = 0;
            propRec.GetValue((int)kind, ref value);
            return value;
        }

        private static bool GetBool(RecProperties propRec, RecProperties.PropRecKind kind)
        {
            bool value = false;
            propRec.GetValue((int)kind, ref value);
            return value;
        }

        private static string GetText(RecProperties propRec, RecProperties.PropRecKind kind)
        {
            string value = string.Empty;
            propRec.GetValue((int)kind, ref value);
            // Null becomes an empty string so that WriteText can encode it.
            return value ?? string.Empty;
        }

        private static string ReadText(byte[] buf, int offset, int size)
        {
            int len = 0;
            // Stops at the first zero byte or at the slot end, so a slot with no terminator still
            // yields at most size bytes.
            while (len < size && 0 != buf[offset + len])
            {
                len++;
            }
            return Encoding.UTF8.GetString(buf, offset, len);
        }

        private static void WriteText(byte[] buf, int offset, int size, string text)
        {
            // The whole slot is cleared first so a shorter text leaves no bytes behind from the
            // previous value.
            Array.Clear(buf, offset, size);
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // At most size - 1 bytes are copied, which keeps a zero terminator; a 600-byte URL
            // keeps 511 bytes, and the cut can split a multi-byte UTF-8 character.
            Array.Copy(bytes, 0, buf, offset, Math.Min(bytes.Length, size - 1));
        }

        private static void WriteUShort(byte[] buf, int offset, int value)
        {
            // High byte first, the order LoadDdns reads.
            buf[offset] = (byte)(value >> 8);
            buf[offset + 1] = (byte)value;
        }
    }
}
