// Stand-in for the native recorder-file control (.n3r conversion and playback) that n3rConverter
// (049) hosts as n3rConverter.ipropsapi.UserPsapi. It does not decode or encode video: ConvertFile
// copies the recorded data of the listed files unchanged into one output file named by the
// control, reporting progress, save and errors through the same events as the real control;
// PlayFile shows the file's name and size in place of the picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace n3rConverter.ipropsapi
{
    public class OnConvertFileEventArgs : EventArgs
    {
        /// <summary>1-based number of the file being converted within the job.</summary>
        public int fileNo;
        /// <summary>Progress of that file, 0..100.</summary>
        public int progress;
    }

    public class OnSaveFileEventArgs : EventArgs
    {
        /// <summary>Output file written.</summary>
        public string fileName;
        /// <summary>0 finished, 2 stopped before the end.</summary>
        public int status;
    }

    public class OnErrorArgs : EventArgs
    {
        public int errorCode;
        public string description;
    }

    public class OnMouseEventArgs : EventArgs
    {
        public int MouseX;
        public int MouseY;
        /// <summary>1 left, 2 right, 4 middle.</summary>
        public short MouseButton;
    }

    public class OnPlayStatusEventArgs : EventArgs
    {
        /// <summary>1 playback ended, 2 playback started.</summary>
        public int Status;
    }

    public class UserPsapi : UserControl
    {
        /// <summary>Error code of a file that can't be read.</summary>
        public const int ERROR_FILE_READ = -20000332;
        /// <summary>Error code of an output file that can't be written.</summary>
        public const int ERROR_FILE_WRITE = -20000334;

        const int RESULT_OK = 0;
        const int RESULT_NG = -1;

        public event EventHandler<OnConvertFileEventArgs> OnConvertFile;
        public event EventHandler<OnSaveFileEventArgs> OnSaveFile;
        public event EventHandler<OnErrorArgs> OnError;
        public new event EventHandler<OnMouseEventArgs> OnMouseDown;
        public new event EventHandler<OnMouseEventArgs> OnMouseMove;
        public new event EventHandler<OnMouseEventArgs> OnMouseUp;
        public event EventHandler<OnPlayStatusEventArgs> OnPlayStatus;
        public event EventHandler<OnPlayStatusEventArgs> OnPlayStatusCB;

        // An event is raised only while its enable flag is 1.
        public int OnConvertFileEnable { get; set; }
        public int OnSaveFileEnable { get; set; }
        public int OnErrorEnable { get; set; }
        public int MouseDownEnable { get; set; }
        public int MouseMoveEnable { get; set; }
        public int MouseUpEnable { get; set; }
        public int OnPlayStatusEnable { get; set; }
        public int OnPlayStatusCBEnable { get; set; }

        /// <summary>Progress step in percent between OnConvertFile events.</summary>
        public int ProgressInterval { get; set; }

        // Settings of the real decoder and audio path; kept, not applied.
        public int refreshInterval { get; set; }
        public int videoQuality { get; set; }
        public int AudioExtractGainCoef { get; set; }
        public int AudioRcvEnable { get; set; }
        public int AudioRcvMute { get; set; }
        public int AudioRcvVolume { get; set; }
        public int DeviceType { get; set; }
        public int NoiseReductionMode { get; set; }
        public int OutputGainCoef { get; set; }
        public int PictureFitMode { get; set; }
        public int RcvAudioDec { get; set; }
        public int VoiceClearFrequency { get; set; }
        public int VoiceClearMode { get; set; }

        public int ImageResolutionWidth { get; private set; }
        public int ImageResolutionHeight { get; private set; }
        public int AngleFromPosVertical { get; private set; }
        public int AngleFromPosHorizontal { get; private set; }

        readonly Dictionary<int, int[]> extractionAngles = new Dictionary<int, int[]>();
        readonly Dictionary<int, KeyValuePair<Image, Point>> overlays = new Dictionary<int, KeyValuePair<Image, Point>>();
        readonly object jobLock = new object();
        Thread job;
        volatile bool stopRequested;
        SynchronizationContext eventContext;
        string playingFile;

        public UserPsapi()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            DoubleBuffered = true;
            MouseDown += (s, e) => Raise(OnMouseDown, MouseDownEnable, ToArgs(e));
            MouseMove += (s, e) => Raise(OnMouseMove, MouseMoveEnable, ToArgs(e));
            MouseUp += (s, e) => Raise(OnMouseUp, MouseUpEnable, ToArgs(e));
        }

        /// <summary>
        /// Command 1 starts converting the files listed in fileList (one path a line) into one file
        /// in outputFolder; command 0 stops the running job. Returns 0 when the command was taken.
        /// format 6 writes .wmv, any other .mp4.
        /// </summary>
        public int ConvertFile(int command, string outputFolder, string fileList, int format, int width, int height, int audio)
        {
            lock (jobLock)
            {
                if (command == 0)
                {
                    stopRequested = true;
                    return RESULT_OK;
                }
                if (command != 1 || job != null || string.IsNullOrEmpty(outputFolder) || string.IsNullOrEmpty(fileList))
                {
                    return RESULT_NG;
                }
                string[] inputs = fileList.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (inputs.Length == 0)
                {
                    return RESULT_NG;
                }
                // The folder comes with Windows separators; the file is reported under the path
                // it really has.
                if (Path.DirectorySeparatorChar != '\\')
                {
                    outputFolder = outputFolder.Replace('\\', Path.DirectorySeparatorChar);
                }
                string output = outputFolder + "N3R" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture)
                    + (format == 6 ? ".wmv" : ".mp4");
                eventContext = SynchronizationContext.Current;
                stopRequested = false;
                job = new Thread(() => RunJob(inputs, output)) { IsBackground = true };
                job.Start();
                return RESULT_OK;
            }
        }

        void RunJob(string[] inputs, string output)
        {
            int status = 0;
            try
            {
                using (FileStream dst = new FileStream(output, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[64 * 1024];
                    for (int i = 0; i < inputs.Length && !stopRequested; i++)
                    {
                        FileStream src;
                        try
                        {
                            src = new FileStream(inputs[i], FileMode.Open, FileAccess.Read);
                        }
                        catch (Exception ex)
                        {
                            if (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                dst.Close();
                                File.Delete(output);
                                Raise(OnError, OnErrorEnable, new OnErrorArgs { errorCode = ERROR_FILE_READ, description = ex.Message });
                                return;
                            }
                            throw;
                        }
                        using (src)
                        {
                            int step = ProgressInterval > 0 ? ProgressInterval : 1;
                            int reported = 0;
                            long done = 0;
                            Raise(OnConvertFile, OnConvertFileEnable, new OnConvertFileEventArgs { fileNo = i + 1, progress = 0 });
                            int read;
                            while (!stopRequested && (read = src.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                dst.Write(buffer, 0, read);
                                done += read;
                                int progress = (int)(done * 100 / Math.Max(1, src.Length));
                                if (progress < 100 && progress >= reported + step)
                                {
                                    reported = progress - progress % step;
                                    Raise(OnConvertFile, OnConvertFileEnable, new OnConvertFileEventArgs { fileNo = i + 1, progress = reported });
                                }
                            }
                            if (!stopRequested)
                            {
                                Raise(OnConvertFile, OnConvertFileEnable, new OnConvertFileEventArgs { fileNo = i + 1, progress = 100 });
                            }
                        }
                    }
                }
                if (stopRequested)
                {
                    status = 2;
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                Raise(OnError, OnErrorEnable, new OnErrorArgs { errorCode = ERROR_FILE_WRITE, description = ex.Message });
                return;
            }
            finally
            {
                lock (jobLock)
                {
                    job = null;
                }
            }
            Raise(OnSaveFile, OnSaveFileEnable, new OnSaveFileEventArgs { fileName = output, status = status });
        }

        /// <summary>Raises the event on the thread that started the job, as the real control does.</summary>
        void Raise<T>(EventHandler<T> handler, int enable, T args) where T : EventArgs
        {
            if (handler == null || enable != 1)
            {
                return;
            }
            SynchronizationContext context = eventContext;
            if (context != null)
            {
                context.Send(_ => handler(this, args), null);
            }
            else
            {
                handler(this, args);
            }
        }

        /// <summary>Starts playing a recorded file; 0 when it can be read.</summary>
        public int PlayFile(string fileName, int mode)
        {
            if (!File.Exists(fileName))
            {
                eventContext = SynchronizationContext.Current;
                Raise(OnError, OnErrorEnable, new OnErrorArgs { errorCode = ERROR_FILE_READ, description = fileName });
                return RESULT_NG;
            }
            eventContext = SynchronizationContext.Current;
            playingFile = fileName;
            Invalidate();
            Raise(OnPlayStatusCB, OnPlayStatusCBEnable, new OnPlayStatusEventArgs { Status = 2 });
            return RESULT_OK;
        }

        /// <summary>Command 2 stops playback.</summary>
        public int PlayControl(int command, int param1, int param2)
        {
            if (command != 2)
            {
                return RESULT_NG;
            }
            playingFile = null;
            Invalidate();
            return RESULT_OK;
        }

        /// <summary>0: the picture is a normal (not fish-eye) image.</summary>
        public int GetFishEyeImageStyle()
        {
            return playingFile == null ? RESULT_NG : 0;
        }

        /// <summary>Fills ImageResolutionWidth/Height with the shown picture's size.</summary>
        public int GetImageResoultion()
        {
            if (playingFile == null)
            {
                return RESULT_NG;
            }
            ImageResolutionWidth = ClientSize.Width;
            ImageResolutionHeight = ClientSize.Height;
            return RESULT_OK;
        }

        /// <summary>
        /// Direction of a picture point seen from the camera: -90..90 degrees across the width and
        /// the height, 0 at the centre.
        /// </summary>
        public int GetAngleFromPos(int x, int y, int mode)
        {
            if (playingFile == null || ClientSize.Width == 0 || ClientSize.Height == 0)
            {
                return RESULT_NG;
            }
            AngleFromPosHorizontal = (x - ClientSize.Width / 2) * 180 / ClientSize.Width;
            AngleFromPosVertical = (y - ClientSize.Height / 2) * 180 / ClientSize.Height;
            return RESULT_OK;
        }

        /// <summary>Sets the direction sound is taken from for sound position id (0 clears all).</summary>
        public int SetAudioExtractionAngle(int id, int horizontal, int vertical)
        {
            if (id == 0)
            {
                extractionAngles.Clear();
            }
            else
            {
                extractionAngles[id] = new[] { horizontal, vertical };
            }
            return RESULT_OK;
        }

        /// <summary>Operation 1 draws the bitmap file as overlay id at x,y; 0 removes it.</summary>
        public int BitmapOperationEx(int id, int operation, string fileName, int x, int y, int color, int alpha)
        {
            KeyValuePair<Image, Point> old;
            if (overlays.TryGetValue(id, out old))
            {
                old.Key.Dispose();
                overlays.Remove(id);
            }
            if (operation == 1)
            {
                if (!File.Exists(fileName))
                {
                    Invalidate();
                    return RESULT_NG;
                }
                overlays[id] = new KeyValuePair<Image, Point>(Image.FromFile(fileName), new Point(x, y));
            }
            Invalidate();
            return RESULT_OK;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (playingFile == null)
            {
                return;
            }
            string text = Path.GetFileName(playingFile) + Environment.NewLine + new FileInfo(playingFile).Length + " bytes";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            foreach (KeyValuePair<Image, Point> overlay in overlays.Values)
            {
                e.Graphics.DrawImage(overlay.Key, overlay.Value);
            }
        }

        static OnMouseEventArgs ToArgs(MouseEventArgs e)
        {
            short button = 0;
            if (e.Button == MouseButtons.Left) button = 1;
            else if (e.Button == MouseButtons.Right) button = 2;
            else if (e.Button == MouseButtons.Middle) button = 4;
            return new OnMouseEventArgs { MouseX = e.X, MouseY = e.Y, MouseButton = button };
        }
    }
}
