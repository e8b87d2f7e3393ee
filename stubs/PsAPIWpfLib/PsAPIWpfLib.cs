// Stand-in for the outside analytics/video viewer control PsAPIWpfLib (a WinForms control hosted by
// 044 DataVisualizer). It keeps the connection settings and the analytics target files it is given,
// and draws a plain placeholder picture where the real control draws the heatmap from the camera.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PsAPIWpfLib
{
    public class OnErrorArgs : EventArgs
    {
        public long errorCode;
        public string description;

        public OnErrorArgs(long errorCode, string description)
        {
            this.errorCode = errorCode;
            this.description = description;
        }
    }

    public class PsAPIWpfLib : UserControl
    {
        private const int Ok = 0;
        private const int Ng = -1;

        private readonly Dictionary<int, List<string>> targetFiles = new Dictionary<int, List<string>>();
        private readonly Dictionary<int, int[]> lineColors = new Dictionary<int, int[]>();
        private readonly Dictionary<int, bool> lineVisible = new Dictionary<int, bool>();
        private Bitmap image;
        private bool opened;

        public event EventHandler<OnErrorArgs> OnError;

        public string IPAddr { get; set; } = string.Empty;
        public int HttpPort { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public int DeviceType { get; set; }
        public int SecureCommMode { get; set; }
        public int OnErrorEnable { get; set; }
        public int HMRange { get; set; }
        public string HMMask { get; private set; } = string.Empty;

        public int Open()
        {
            if (string.IsNullOrEmpty(IPAddr) || HttpPort <= 0)
            {
                RaiseError(Ng, "no device address");
                return Ng;
            }
            opened = true;
            return Ok;
        }

        public void Close()
        {
            opened = false;
        }

        /// <summary>"zone,dst": the offset in hours and 1/0 for summer time, taken from this machine's zone.</summary>
        public string GetDevTimeZone()
        {
            if (!opened)
            {
                RaiseError(Ng, "not opened");
                return ",";
            }
            TimeZoneInfo zone = TimeZoneInfo.Local;
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}",
                zone.BaseUtcOffset.TotalHours, zone.IsDaylightSavingTime(DateTime.Now) ? 1 : 0);
        }

        public int AddAnalyticsTargetFile(int mode, string path)
        {
            if (!File.Exists(path))
            {
                RaiseError(Ng, "file not found: " + path);
                return Ng;
            }
            if (!targetFiles.ContainsKey(mode)) targetFiles[mode] = new List<string>();
            targetFiles[mode].Add(path);
            return Ok;
        }

        public int ClearAnalyticsTargetFile(int mode)
        {
            targetFiles.Remove(mode);
            return Ok;
        }

        /// <summary>Draws the placeholder for the files added for the mode and saves it as JPEG.</summary>
        public int DrawAnalyticsImage(int mode, string jpgPath)
        {
            List<string> files;
            if (!targetFiles.TryGetValue(mode, out files) || files.Count == 0)
            {
                RaiseError(Ng, "no target file");
                return Ng;
            }
            ClearImage();
            image = new Bitmap(Math.Max(Width, 64), Math.Max(Height, 64));
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
            }
            BackgroundImage = image;
            return SaveJpegImage(jpgPath);
        }

        public int SaveJpegImage(string path)
        {
            if (image == null)
            {
                RaiseError(Ng, "no image");
                return Ng;
            }
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                image.Save(path, ImageFormat.Jpeg);
                return Ok;
            }
            catch (Exception ex)
            {
                RaiseError(Ng, ex.Message);
                return Ng;
            }
        }

        public void ClearImage()
        {
            BackgroundImage = null;
            if (image != null)
            {
                image.Dispose();
                image = null;
            }
        }

        public int SetHMMask(string mask)
        {
            HMMask = mask ?? string.Empty;
            return Ok;
        }

        public int SetPCColor(int lineNo, int lineColor, int fontColor)
        {
            lineColors[lineNo] = new[] { lineColor, fontColor };
            return Ok;
        }

        public int SetPCVisibleEnable(int lineNo, int enable)
        {
            lineVisible[lineNo] = enable != 0;
            return Ok;
        }

        private void RaiseError(long code, string description)
        {
            if (OnErrorEnable != 0 && OnError != null) OnError(this, new OnErrorArgs(code, description));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClearImage();
            base.Dispose(disposing);
        }
    }
}
