// Stand-in for the clip download client of the outside video-server SDK that 045 (clsVIDownload)
// derives from. It asks the server for the recording files of one camera in a time range, then
// fetches their frames in the background and writes them as one MJPEG AVI file, with an .inx
// list of the files beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Videoinsight.LIB
{
    public class TimeRangeClipWebClientNonActiveX
    {
        protected List<string> m_VideoFileList = new List<string>();

        private readonly int m_camID;
        private readonly string m_user;
        private readonly string m_pass;
        private readonly string m_ip;
        private readonly int m_port;
        private readonly DateTime m_from;
        private readonly DateTime m_to;
        private readonly string m_dstPath;
        private volatile int m_progress;
        private volatile bool m_terminate;
        private Thread m_worker;

        public TimeRangeClipWebClientNonActiveX(int camID, string UserName, string Password, long UID, string IPAddress, int Port, DateTime FromTime, DateTime ToTime, string DstPath, bool bForceJpg, bool ShowTimeStamp, bool bActiveX)
        {
            m_camID = camID;
            m_user = UserName;
            m_pass = Password;
            m_ip = IPAddress;
            m_port = Port;
            m_from = FromTime;
            m_to = ToTime;
            m_dstPath = DstPath;
        }

        /// <summary>0-100; 100 once the file is written.</summary>
        public int Progress
        {
            get { return m_progress; }
        }

        public void StartClipping()
        {
            m_VideoFileList.Clear();
            List<string> files = Request(VITypes.CommandCodes.CCLS_ClipFileList, null) as List<string>;
            if (files == null || files.Count == 0)
                return;
            m_VideoFileList.AddRange(files);
            m_progress = 0;
            m_terminate = false;
            m_worker = new Thread(WriteClip);
            m_worker.IsBackground = true;
            m_worker.Start();
        }

        public void TerminateClipping()
        {
            m_terminate = true;
        }

        public void Close()
        {
            m_terminate = true;
            if (m_worker != null && m_worker != Thread.CurrentThread)
                m_worker.Join(5000);
            m_worker = null;
        }

        private void WriteClip()
        {
            List<byte[]> frames = new List<byte[]>();
            for (int i = 0; i < m_VideoFileList.Count && !m_terminate; i++)
            {
                List<byte[]> part = Request(VITypes.CommandCodes.CCLS_ClipFileData, m_VideoFileList[i]) as List<byte[]>;
                if (part != null)
                    frames.AddRange(part);
                m_progress = Math.Min(99, (i + 1) * 100 / m_VideoFileList.Count);
            }
            if (m_terminate)
                return;
            MjpegAvi.Write(m_dstPath, frames, 1);
            File.WriteAllLines(Path.ChangeExtension(m_dstPath, ".inx"), m_VideoFileList.ToArray());
            m_progress = 100;
        }

        private object Request(VITypes.CommandCodes cmd, string file)
        {
            CommonCMDHeader h = new CommonCMDHeader();
            h.IntParameter1 = m_camID;
            h.StrParameter1 = m_from.ToBinary().ToString();
            h.StrParameter2 = m_to.ToBinary().ToString();
            h.StrParameter3 = file ?? "";
            byte[] req = VI.SetRequestHeaderObj(VITypes.ClientType.Lib, cmd, m_user, m_pass, 0, h);
            try
            {
                using (TcpClient client = new TcpClient(m_ip, m_port))
                using (NetworkStream ns = client.GetStream())
                using (MemoryStream answer = new MemoryStream())
                {
                    ns.Write(req, 0, req.Length);
                    ns.CopyTo(answer);
                    if (answer.Length == 0)
                        return null;
                    return VISerialization.DeserializeObject(answer.ToArray(), 0, (int)answer.Length);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>Writes JPEG frames as a Motion-JPEG AVI (RIFF) file.</summary>
    internal static class MjpegAvi
    {
        public static void Write(string path, List<byte[]> frames, int fps)
        {
            int width = 0, height = 0;
            if (frames.Count > 0)
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(frames[0])))
                {
                    width = img.Width;
                    height = img.Height;
                }
            }
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                long riff = Begin(w, "RIFF", "AVI ");
                long hdrl = Begin(w, "LIST", "hdrl");
                Chunk(w, "avih", 56);
                w.Write(1000000 / fps); w.Write(0); w.Write(0); w.Write(0x10);
                w.Write(frames.Count); w.Write(0); w.Write(1); w.Write(0);
                w.Write(width); w.Write(height); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                long strl = Begin(w, "LIST", "strl");
                Chunk(w, "strh", 56);
                w.Write(Fcc("vids")); w.Write(Fcc("MJPG")); w.Write(0); w.Write(0); w.Write(0);
                w.Write(1); w.Write(fps); w.Write(0); w.Write(frames.Count); w.Write(0); w.Write(-1); w.Write(0);
                w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
                Chunk(w, "strf", 40);
                w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24);
                w.Write(Fcc("MJPG")); w.Write(width * height * 3); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                End(w, strl);
                End(w, hdrl);
                long movi = Begin(w, "LIST", "movi");
                List<int> offsets = new List<int>();
                foreach (byte[] f in frames)
                {
                    offsets.Add((int)(w.BaseStream.Position - movi - 8));
                    Chunk(w, "00dc", f.Length);
                    w.Write(f);
                    if (f.Length % 2 == 1) w.Write((byte)0);
                }
                End(w, movi);
                Chunk(w, "idx1", frames.Count * 16);
                for (int i = 0; i < frames.Count; i++)
                {
                    w.Write(Fcc("00dc")); w.Write(0x10); w.Write(offsets[i]); w.Write(frames[i].Length);
                }
                End(w, riff);
            }
        }

        private static int Fcc(string s)
        {
            return s[0] | (s[1] << 8) | (s[2] << 16) | (s[3] << 24);
        }

        private static void Chunk(BinaryWriter w, string id, int size)
        {
            w.Write(Fcc(id));
            w.Write(size);
        }

        private static long Begin(BinaryWriter w, string id, string type)
        {
            long pos = w.BaseStream.Position;
            Chunk(w, id, 0);
            w.Write(Fcc(type));
            return pos;
        }

        private static void End(BinaryWriter w, long start)
        {
            long end = w.BaseStream.Position;
            w.BaseStream.Position = start + 4;
            w.Write((int)(end - start - 8));
            w.BaseStream.Position = end;
        }
    }
}
