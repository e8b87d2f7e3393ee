/*
 * Holds one audio channel's description in public fields, where the int Type and Format fields
 * take their meaning from the nested AudioType and AudioFormat enums. An instance starts with
 * every field zeroed or is copied field by field from another instance.
 */
using System;

namespace CALRIVEX.Lib.VIApi {
    public class AudioInfo {
        public int DeviceID;
        public int AudioID;
        public string Name;
        public int Type;
        public int Format;
        public int SamplesPerSecond;
        public int BitsPerSecond;
        public int SamplesPerBuffer;

        public AudioInfo() {
            this.DeviceID = 0;
            this.AudioID = 0;
            this.Name = string.Empty;
            this.Type = 0;
            this.Format = 0;
            this.SamplesPerSecond = 0;
            this.BitsPerSecond = 0;
            this.SamplesPerBuffer = 0;
        }

        /// <summary>
        /// Copies every field from info, so a null info throws NullReferenceException.
        /// </summary>
        public AudioInfo(AudioInfo info) {
            this.DeviceID = info.DeviceID;
            this.AudioID = info.AudioID;
            this.Name = info.Name;
            this.Type = info.Type;
            this.Format = info.Format;
            this.SamplesPerSecond = info.SamplesPerSecond;
            this.BitsPerSecond = info.BitsPerSecond;
            this.SamplesPerBuffer = info.SamplesPerBuffer;
        }

        /// <summary>
        /// Because these are flags, the values combine bitwise; an enabled input is
        /// AudioTypeEnabled | AudioTypeIN, which is 1 | 2 = 3.
        /// </summary>
        [Flags]
        public enum AudioType {
            AudioTypeEnabled = 1,
            AudioTypeIN = 2,
            AudioTypeOUT = 4
        }

        /// <summary>
        /// The 0 that the default constructor puts in Format reads as AudioFormatPCM, while
        /// AudioFormatNone is -1.
        /// </summary>
        public enum AudioFormat {
            AudioFormatNone = -1,
            AudioFormatPCM = 0,
            AudioFormatADPCM = 1,
            AudioFormatMP2 = 2,
            AudioFormatMP3 = 3,
            AudioFormatAAC = 4,
            AudioFormatG726 = 5,
        }
    }
}
