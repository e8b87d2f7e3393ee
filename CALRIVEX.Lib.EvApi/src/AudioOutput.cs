/*
 * Sends 16-bit mono PCM to a waveOut device. The first successful Play opens the device at
 * m_samplesPerSecond and applies the stored volume. Each Play copies its samples into an unmanaged
 * buffer and queues it. Finished buffers are unprepared and freed by the next Play or by
 * StopAudio. m_headers holds every queued header until it is released, and m_device is the shared
 * handle, zero while the device is closed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.ControlTool
{
    /// <summary>
    /// Plays received 16-bit mono PCM on the default sound device (waveOut), with volume (0-100)
    /// and mute. The device is opened by the first Play and closed by StopAudio.
    /// </summary>
    public class AudioOutput
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct WAVEFORMATEX
        {
            public ushort wFormatTag;
            public ushort nChannels;
            public uint nSamplesPerSec;
            public uint nAvgBytesPerSec;
            public ushort nBlockAlign;
            public ushort wBitsPerSample;
            public ushort cbSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WAVEHDR
        {
            public IntPtr lpData;
            public uint dwBufferLength;
            public uint dwBytesRecorded;
            public IntPtr dwUser;
            public uint dwFlags;
            public uint dwLoops;
            public IntPtr lpNext;
            public IntPtr reserved;
        }

        private const uint WAVE_MAPPER = unchecked((uint)-1);
        /// <summary>
        /// The device sets this flag in a header's dwFlags once it has finished with the buffer;
        /// ReleaseDone frees only the headers that carry it.
        /// </summary>
        private const uint WHDR_DONE = 0x1;

        [DllImport("winmm.dll")]
        private static extern int waveOutOpen(out IntPtr hWaveOut, uint uDeviceID, ref WAVEFORMATEX lpFormat, IntPtr dwCallback, IntPtr dwInstance, uint dwFlags);
        [DllImport("winmm.dll")]
        private static extern int waveOutPrepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        [DllImport("winmm.dll")]
        private static extern int waveOutUnprepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        [DllImport("winmm.dll")]
        private static extern int waveOutWrite(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        [DllImport("winmm.dll")]
        private static extern int waveOutReset(IntPtr hWaveOut);
        [DllImport("winmm.dll")]
        private static extern int waveOutClose(IntPtr hWaveOut);
        [DllImport("winmm.dll")]
        private static extern int waveOutSetVolume(IntPtr hWaveOut, uint dwVolume);

        private readonly int m_samplesPerSecond;
        private IntPtr m_device = IntPtr.Zero;
        /// <summary>
        /// Unmanaged WAVEHDR blocks, each owning the sample buffer in its lpData; an entry leaves
        /// the list only when it is freed.
        /// </summary>
        private readonly List<IntPtr> m_headers = new List<IntPtr>();
        private int m_volume = 10;

        public AudioOutput(int samplesPerSecond = 8000)
        {
            m_samplesPerSecond = samplesPerSecond;
        }

        public bool Mute { get; set; }

        public int Volume
        {
            get { return m_volume; }
            set
            {
                m_volume = Math.Max(0, Math.Min(100, value));
                if (m_device != IntPtr.Zero)
                {
                    // Scales 0-100 to 0-0xFFFF with integer division, e.g. 50 gives 65535*50/100 =
                    // 32767; the same value goes into the low word (left channel) and the high
                    // word (right channel).
                    uint v = (uint)(0xFFFF * m_volume / 100);
                    waveOutSetVolume(m_device, v | (v << 16));
                }
            }
        }

        /// <summary>Queues length bytes of PCM for playing; nothing is played while muted.</summary>
        public void Play(IntPtr data, uint length)
        {
            // Muted, null or empty input is dropped, not queued, so nothing received while muted
            // plays later when Mute is cleared.
            if (Mute || data == IntPtr.Zero || length == 0)
                return;
            if (m_device == IntPtr.Zero)
            {
                WAVEFORMATEX fmt = new WAVEFORMATEX();
                fmt.wFormatTag = 1;
                fmt.nChannels = 1;
                fmt.nSamplesPerSec = (uint)m_samplesPerSecond;
                fmt.wBitsPerSample = 16;
                fmt.nBlockAlign = 2;
                // One channel of 2-byte samples: 8000 samples a second give 16000 bytes a second.
                fmt.nAvgBytesPerSec = fmt.nSamplesPerSec * 2;
                // On failure the handle is cleared so the next Play tries to open the device
                // again; this call's data is dropped.
                if (waveOutOpen(out m_device, WAVE_MAPPER, ref fmt, IntPtr.Zero, IntPtr.Zero, 0) != 0)
                {
                    m_device = IntPtr.Zero;
                    return;
                }
                // Runs the Volume setter again now that a device exists, so a volume set while the
                // device was closed takes effect.
                Volume = m_volume;
            }
            // Frees the buffers finished since the last call before adding one, so m_headers keeps
            // only the ones still playing.
            ReleaseDone();

            int size = Marshal.SizeOf(typeof(WAVEHDR));
            WAVEHDR hdr = new WAVEHDR();
            // The device reads the samples after Play returns, so they are copied into a buffer
            // this class allocates and later frees in ReleaseDone.
            hdr.lpData = Marshal.AllocHGlobal((int)length);
            hdr.dwBufferLength = length;
            byte[] copy = new byte[length];
            Marshal.Copy(data, copy, 0, (int)length);
            Marshal.Copy(copy, 0, hdr.lpData, (int)length);
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(hdr, p, false);
            waveOutPrepareHeader(m_device, p, size);
            waveOutWrite(m_device, p, size);
            m_headers.Add(p);
        }

        /// <summary>Stops playing, frees the queued buffers and closes the device.</summary>
        public void StopAudio()
        {
            if (m_device == IntPtr.Zero)
                return;
            // Resetting stops playback and marks every queued buffer done, so the ReleaseDone
            // after it frees all of them before the handle is closed.
            waveOutReset(m_device);
            ReleaseDone();
            waveOutClose(m_device);
            m_device = IntPtr.Zero;
        }

        private void ReleaseDone()
        {
            int size = Marshal.SizeOf(typeof(WAVEHDR));
            // Walks backwards so that RemoveAt does not shift entries not yet visited.
            for (int i = m_headers.Count - 1; 0 <= i; i--)
            {
                WAVEHDR hdr = (WAVEHDR)Marshal.PtrToStructure(m_headers[i], typeof(WAVEHDR));
                // Buffers still playing are kept for a later call.
                if ((hdr.dwFlags & WHDR_DONE) == 0)
                    continue;
                waveOutUnprepareHeader(m_device, m_headers[i], size);
                Marshal.FreeHGlobal(hdr.lpData);
                Marshal.FreeHGlobal(m_headers[i]);
                m_headers.RemoveAt(i);
            }
        }
    }
}
