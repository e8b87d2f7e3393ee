// Stand-in for the ActiveX wrapper AxHDVIDEOLib.AxHDVideo (the video control of the HD300 recorder,
// HDVideo.ocx). The real control decodes and draws the recorder's streams (live from HttpURL, recorded
// frames fetched from a date and frame number and shown one by one); this one draws nothing and has
// only what the HD300 plug-in (058) calls on it: it keeps the settings it is given, what it was told to
// show (live, or the frames fetched from the date it was given and the frame it last showed), a blank
// still while it shows something, and the Err event with the control's error number.
// Like the real wrapper it is an AxHost; no COM control is ever created.
using System.Windows.Forms;

namespace AxHDVIDEOLib
{
    public delegate void _DHDVideoEvents_ErrEventHandler(object sender, _DHDVideoEvents_ErrEvent e);

    public class _DHDVideoEvents_ErrEvent
    {
        public int number;

        public _DHDVideoEvents_ErrEvent(int number)
        {
            this.number = number;
        }
    }

    public class AxHDVideo : AxHost
    {
        public AxHDVideo()
            : base("5b1c2d3e-0a58-4d7e-9b30-3d0c58300000")
        {
        }

        public event _DHDVideoEvents_ErrEventHandler Err;

        public virtual int AccessType { get; set; }
        public virtual string HttpURL { get; set; }
        public virtual int HttpPort { get; set; }
        public virtual int HttpTimeout { get; set; }
        public virtual string ProxyName { get; set; }
        public virtual int ProxyPort { get; set; }
        public virtual int EleZoom { get; set; }
        /// <summary>Play direction and mode the plug-in sets (the recorder's play mode numbers).</summary>
        public virtual int ShowMode { get; set; }
        /// <summary>The recorder's play state (its play mode numbers).</summary>
        public virtual int PlayStatus { get; set; }
        /// <summary>Record number of the shown recording (the recorder's caption pages take it).</summary>
        public virtual string RecordNo { get; set; }
        /// <summary>Decode memory (frames) set for the screen layout.</summary>
        public int DecodeMemory { get; private set; }

        /// <summary>What the control was last told to show: "live", "play" or null (stopped).</summary>
        public string Shown { get; private set; }
        /// <summary>Next frame to show, "yyyy/MM/dd HH:mm:ss" and its number (from the fetch start on).</summary>
        public virtual string NextFrameDate { get; private set; }
        public virtual int NextFrameNo { get; private set; }
        /// <summary>The frame last shown, "yyyy/MM/dd HH:mm:ss" and its number.</summary>
        public string ShowFrameDate { get; private set; }
        public virtual int FrameNo { get; private set; }

        public virtual int SetDecodeMemory(int memory, int mode) { DecodeMemory = memory; return 0; }
        /// <summary>Live frame fetch and show intervals (ms) the live view was started with.</summary>
        public int[] LiveIntervals { get; private set; }
        public virtual int StartLive(int acquireInterval, int showInterval) { LiveIntervals = new[] { acquireInterval, showInterval }; Shown = "live"; return 0; }
        public virtual int StopLive() { Shown = null; return 0; }

        /// <summary>
        /// Starts fetching recorded frames from the date ("...#" marks the date given) and frame number;
        /// a null date stops the fetch.
        /// </summary>
        public virtual int StartGetFrame(string date, int frameNo)
        {
            NextFrameDate = (null == date) ? null : date.TrimEnd('#');
            NextFrameNo = frameNo;
            Shown = (null == date) ? null : "play";
            return 0;
        }

        /// <summary>Shows the frame of the date and number (the frame fetched).</summary>
        public virtual int ShowImage(string date, int frameNo)
        {
            ShowFrameDate = date;
            FrameNo = frameNo;
            Shown = "play";
            return 0;
        }

        public virtual int ClearImage() { return 0; }
        public virtual int ClearBuffer() { return 0; }

        /// <summary>A blank still of the picture shown (the frame date and no summer time), none while stopped.</summary>
        public virtual System.Drawing.Image GetImageData(ref string frameDate, ref int timeMode)
        {
            if (null == Shown)
            {
                return null;
            }
            frameDate = ShowFrameDate;
            timeMode = 0;
            return new System.Drawing.Bitmap(640, 480);
        }

        /// <summary>Raises Err with the given number, as the control does on a stream error.</summary>
        protected virtual void OnErr(int number)
        {
            if (Err != null)
                Err(this, new _DHDVideoEvents_ErrEvent(number));
        }
    }
}
