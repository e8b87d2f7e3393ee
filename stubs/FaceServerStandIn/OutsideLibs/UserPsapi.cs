// Stand-in for the outside camera viewer control Lib_ipropsapi.UserPsapi that 048's camera setup
// (UCPsapiView in SimpleCamSetup) hosts to check a camera. It shows no video: Open connects to the
// camera's HTTP(S) port and reports a refused or timed-out connection as the control does (negative
// result and OnError); PlayLive/PlayControl keep the play status and draw the camera address and
// channel; SaveJpegImage writes what the control shows.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Lib_ipropsapi
{
    public class OnErrorArgs : EventArgs
    {
        public int errorCode;
        public string description;
    }

    public class UserPsapi : UserControl
    {
        private bool opened;
        private int channel;
        private int playStatus;

        public event EventHandler<OnErrorArgs> OnError;

        public int OnErrorEnable { get; set; }
        public int DeviceType { get; set; }
        public string IPAddr { get; set; }
        public int HttpPort { get; set; }
        public int HttpTimeout { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int StreamFormat { get; set; }
        public int JPEGResolution { get; set; }
        public int MPEG4Resolution { get; set; }
        public int H264Resolution { get; set; }
        public int PictureFitMode { get; set; }
        public int SecureCommunicationMode { get; set; }

        /// <summary>0 stopped, 1 live.</summary>
        public int GetPlayStatus { get { return playStatus; } }

        public UserPsapi()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>0 when the camera's port answers, else -2000241 (unreachable address).</summary>
        public int Open()
        {
            opened = false;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult ar = client.BeginConnect(IPAddr, HttpPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(HttpTimeout > 0 ? HttpTimeout : 30000) || !client.Connected)
                    {
                        return Fail(-2000241, "no answer from " + IPAddr + ":" + HttpPort);
                    }
                    client.EndConnect(ar);
                }
            }
            catch (Exception ex)
            {
                return Fail(-2000241, ex.Message);
            }
            opened = true;
            return 0;
        }

        private int Fail(int code, string text)
        {
            if (OnErrorEnable == 1 && OnError != null) OnError(this, new OnErrorArgs { errorCode = code, description = text });
            return code;
        }

        public int PlayLive(int channel, int stream)
        {
            if (!opened) return -1;
            this.channel = channel;
            playStatus = 1;
            Invalidate();
            return 0;
        }

        public int PlayControl(int kind, int buffer, int param)
        {
            playStatus = 0;
            Invalidate();
            return 0;
        }

        public int SetIntelligentView(int kind, int on)
        {
            return opened ? 0 : -1;
        }

        public void ClearImage()
        {
            channel = 0;
            Invalidate();
        }

        public int Close()
        {
            opened = false;
            playStatus = 0;
            return 0;
        }

        public int SaveJpegImage(string fileName)
        {
            if (!opened) return -1;
            using (Bitmap bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(fileName, ImageFormat.Jpeg);
            }
            return 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (playStatus == 1)
            {
                e.Graphics.DrawString(IPAddr + ":" + HttpPort + " ch" + channel, Font, Brushes.White, 4, 4);
            }
        }
    }
}
