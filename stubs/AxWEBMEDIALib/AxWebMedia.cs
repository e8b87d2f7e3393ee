// Stand-in for the ActiveX wrapper AxWEBMEDIALib.AxWebMedia (the live-video renderer control of
// the network cameras and recorders). The real control decodes and draws the device streams; this
// control only keeps the settings the device plug-ins write, answers the calls they
// make (what it was told to show; a blank still while it shows something) and draws nothing,
// so their code can run without it. Like the real wrapper it is an AxHost
// (the plug-ins reach it through IVideoActiveX.AxHost); no COM control is ever created.
using System;
using System.Windows.Forms;

namespace AxWEBMEDIALib
{
    public delegate void _DWebMediaEvents_ErrEventHandler(object sender, _DWebMediaEvents_ErrEvent e);

    public class _DWebMediaEvents_ErrEvent
    {
        public int errCode;

        public _DWebMediaEvents_ErrEvent(int errCode)
        {
            this.errCode = errCode;
        }
    }

    public class AxWebMedia : AxHost
    {
        public AxWebMedia()
            : base("12f3ad0a-b928-4cdd-8b65-a6fe71fcbfac")
        {
        }

        public event _DWebMediaEvents_ErrEventHandler Err;

        /// <summary>Raises Err with the given code, as the control does on a stream error.</summary>
        protected virtual void OnErr(int errCode)
        {
            if (Err != null)
                Err(this, new _DWebMediaEvents_ErrEvent(errCode));
        }

        public readonly int cAccessType_Direct = 1;
        public readonly int cAccessType_Proxy = 2;
        public readonly int cAudioMode_None = 0;
        public readonly int cAudioMode_In = 1;
        public readonly int cAudioTransMethod_Httppull = 0;
        public readonly int cAudioTransMethod_UDP = 1;
        public readonly int cAudioTransSendMethod_Httppull = 0;
        public readonly int cAudioTransSendMethod_UDP = 1;
        public readonly int cH264DecoderType_SSD = 0;
        public readonly int cH264DecoderType_SV = 1;
        public readonly int cImageFormat_JPEG = 0;
        public readonly int cImageFormat_H264 = 1;
        public readonly int cImageFormat_HEVC = 2;
        public readonly int cInterpolationMode_Cubic = 0;
        public readonly int cInterpolationMode_NearNeighbor = 1;
        public readonly int cRTSPScheme_RTSP = 0;
        public readonly int cSDRecorder_Play = 0;
        public readonly int cTransMethod_RTSP = 0;
        public readonly int cVoiceFormat_Auto = 0;
        public readonly int cVoiceSendFormat_Pcmu = 0;

        /// <summary>
        /// These properties only store and return what they are given, and they work without a
        /// created control; the generated ActiveX wrapper instead passes each access to the control
        /// and throws AxHost.InvalidActiveXStateException when no control has been created.
        /// </summary>
        public virtual int AVSyncMode { get; set; }
        public virtual int AccessType { get; set; }
        public virtual string AudioHealthCheckUrl { get; set; }
        public virtual int AudioHttpPort { get; set; }
        public virtual int AudioMode { get; set; }
        public virtual string AudioMultiCastAddr { get; set; }
        public virtual int AudioMultiCastMode { get; set; }
        public virtual string AudioMyPortString { get; set; }
        public virtual int AudioRcvAccessType { get; set; }
        public virtual string AudioRcvProxyName { get; set; }
        public virtual int AudioRcvProxyPort { get; set; }
        public virtual int AudioTransMethod { get; set; }
        public virtual int AudioTransSendMethod { get; set; }
        public virtual int AudioUDPPort { get; set; }
        public virtual int DecodeBufferCount { get; set; }
        public virtual string DstHost { get; set; }
        public virtual int DstUDPPort { get; set; }
        public virtual int EleZoom { get; set; }
        public virtual int ErrorConcealment { get; set; }
        public virtual double FastPlay { get; set; }
        public virtual int FastPlayMode { get; set; }
        public virtual int FixUDPPort { get; set; }
        public virtual string FrameDate { get; set; }
        public virtual int FrameMsec { get; set; }
        public virtual int FrameTimeZone { get; set; }
        public virtual string GetLiveFrameRateCgi { get; set; }
        public virtual int H264DecoderType { get; set; }
        public virtual string H264PullUrl { get; set; }
        public virtual string H264StartUrl { get; set; }
        public virtual string H264StopUrl { get; set; }
        public virtual int HEVCDecoderType { get; set; }
        public virtual string HTTPPullUrl { get; set; }
        public virtual string HTTPPushStopUrl { get; set; }
        public virtual string HTTPPushUrl { get; set; }
        public virtual string HTTPSpkrUrl { get; set; }
        public virtual string HTTPStartSendUrl { get; set; }
        public virtual string HTTPStopSendUrl { get; set; }
        public virtual float HealthCheckTime { get; set; }
        public virtual string HealthCheckUrl { get; set; }
        public virtual int HttpPort { get; set; }
        public virtual int HttpTimeout { get; set; }
        public virtual int IgnoreSSLError { get; set; }
        public virtual int ImageDecodeHeight { get; set; }
        public virtual int ImageDecodeWidth { get; set; }
        public virtual int ImageFitToControl { get; set; }
        public virtual int ImageFormat { get; set; }
        public virtual int InterpolationMode { get; set; }
        public virtual string JPEGPullUrl { get; set; }
        public virtual string JPEGPushStopUrl { get; set; }
        public virtual string JPEGPushUrl { get; set; }
        public virtual int MPEG4DecHeight { get; set; }
        public virtual int MPEG4DecMode { get; set; }
        public virtual int MPEG4DecWidth { get; set; }
        public virtual int MPEG4FluctionCtrl { get; set; }
        public virtual string MPEG4PullUrl { get; set; }
        public virtual string MPEG4StopUrl { get; set; }
        public virtual string MPEG4Url { get; set; }
        public virtual int MPEG4ViewMode { get; set; }
        public virtual int MaxViewRate { get; set; }
        public virtual int MicrophoneVolume { get; set; }
        public virtual string MultiCastAddr { get; set; }
        public virtual int MultiCastMode { get; set; }
        public virtual int Mute { get; set; }
        public virtual string MyPortString { get; set; }
        public virtual string NextFrameDate { get; set; }
        public virtual int NextFrameTimeZone { get; set; }
        public virtual string ProxyName { get; set; }
        public virtual int ProxyPort { get; set; }
        public virtual string RTPStartSendUrl { get; set; }
        public virtual string RTPStopSendUrl { get; set; }
        public virtual string RTPStopUrl { get; set; }
        public virtual string RTPUrl { get; set; }
        public virtual string RTSPDstHost { get; set; }
        public virtual string RTSPDstHostAudio { get; set; }
        public virtual string RTSPPathName { get; set; }
        public virtual string RTSPPathNameAudio { get; set; }
        public virtual string RTSPPlayStartDate { get; set; }
        public virtual int RTSPPort { get; set; }
        public virtual int RTSPScheme { get; set; }
        public virtual int RTSPSchemeAudio { get; set; }
        public virtual int PCMORLinestep { get; set; }
        public virtual int RateEstimateMode { get; set; }
        public virtual int ReceiveWaitTime { get; set; }
        /// <summary>再生中の映像の記録番号（録画装置が文字の読み書きで指す記録）</summary>
        public virtual string RecordNo { get; set; }
        public virtual int RecordGapTime { get; set; }
        public virtual int RecorderType { get; set; }
        public virtual int RetryCount { get; set; }
        public virtual int RetryTime { get; set; }
        public virtual int SDRecorderMode { get; set; }
        public virtual int SendHealthCheckTime { get; set; }
        public virtual string SendHealthCheckUrl { get; set; }
        public virtual int SendHttpPort { get; set; }
        public virtual int SendRetryCount { get; set; }
        public virtual int SendRetryTime { get; set; }
        public virtual int ShowMode { get; set; }
        public virtual int SmoothFastPlay { get; set; }
        public virtual int TransMethod { get; set; }
        public virtual int UDPPort { get; set; }
        public virtual int UseRecordGapEvent { get; set; }
        public virtual int VMDAreaMax { get; set; }
        public virtual int VmdEnable { get; set; }
        public virtual int VoiceBitRate { get; set; }
        public virtual int VoiceBuffer { get; set; }
        public virtual int VoiceFormat { get; set; }
        public virtual int VoiceInterval { get; set; }
        public virtual int VoiceSendBitRate { get; set; }
        public virtual int VoiceSendFormat { get; set; }
        public virtual int VoiceSendInterval { get; set; }
        public virtual int Volume { get; set; }

        /// <summary>
        /// Each method here returns 0 without acting, whereas the generated wrapper calls the
        /// control and throws InvalidActiveXStateException when it has not been created.
        /// </summary>
        public virtual int CancelAESPassword() { return 0; }
        public virtual int ClearBuffer() { return 0; }
        public virtual int ClearImage() { return 0; }
        public virtual int DeleteVMDArea(int lAreaNo) { return 0; }
        public virtual int DotByDotView(int lSwitch) { return 0; }
        /// <summary>
        /// The still carries whatever FrameDate was last set (by StartPlay or a caller) and a
        /// TimeMode of 0, not the time of a decoded frame.
        /// </summary>
        public virtual System.Drawing.Image GetDecodeImageData(out string FrameDate, out int TimeMode) { FrameDate = this.FrameDate; TimeMode = default(int); return Picture(0, 0); }
        /// <summary>
        /// Unlike the other still calls, this one leaves TimeMode as the caller passed it.
        /// </summary>
        public virtual System.Drawing.Image GetDecodeImageData2(ref string FrameDate, ref int TimeMode) { FrameDate = this.FrameDate; return Picture(0, 0); }
        public virtual System.Drawing.Image GetFishEyeDecodeImageData(out string FrameDate, out int TimeMode, int lWidth, int lHeight) { FrameDate = this.FrameDate; TimeMode = default(int); return Picture(lWidth, lHeight); }
        public virtual System.Drawing.Image GetImageData(out string FrameDate, out int TimeMode) { FrameDate = this.FrameDate; TimeMode = default(int); return Picture(0, 0); }
        public virtual int GetVMDArea(int lAreaNo, int lPoint) { return 0; }
        public virtual int NextImageSync() { return 0; }
        public virtual int Pause() { return 0; }
        public virtual int SetAESPassword(string FileName) { return 0; }
        public virtual int SetUserAuth(string UserName, string PassWord, int mode) { return 0; }
        public virtual int SetUserAuthAudio(string UserName, string PassWord, int mode) { return 0; }
        public virtual int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn) { return 0; }
        public virtual int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved) { return 0; }
        public virtual int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY) { return 0; }
        public virtual int SetVMDScaleNum(int lXScaleNum, int lYScaleNum) { return 0; }
        public virtual int ShowImage() { return 0; }
        public virtual int StartLive() { Shown = "live"; return 0; }
        /// <summary>
        /// Playback only records the start time in FrameDate, and FrameDate never advances after
        /// that.
        /// </summary>
        public virtual int StartPlay(string time) { Shown = "play"; FrameDate = time; return 0; }
        public virtual int StopLive() { Shown = null; return 0; }
        public virtual int StopLiveCompel() { Shown = null; return 0; }
        public virtual int StopPlay() { Shown = null; return 0; }

        /// <summary>What the control was last told to show: "live", "play" (from the time StartPlay was given) or null (stopped).</summary>
        public string Shown { get; private set; }

        /// <summary>
        /// The picture a still is taken from: a blank frame of the decode size (or the size asked, else
        /// 640x480) while the control shows live or played video, none while it is stopped.
        /// </summary>
        private System.Drawing.Image Picture(int width, int height)
        {
            if (null == Shown)
            {
                return null;
            }
            // Width and height fall back separately: with ImageDecodeWidth 0, MPEG4DecWidth 1280
            // and nothing else set, Picture(0, 0) gives a 1280x480 bitmap.
            width = (0 < width) ? width : (0 < ImageDecodeWidth) ? ImageDecodeWidth : (0 < MPEG4DecWidth) ? MPEG4DecWidth : 640;
            height = (0 < height) ? height : (0 < ImageDecodeHeight) ? ImageDecodeHeight : (0 < MPEG4DecHeight) ? MPEG4DecHeight : 480;
            return new System.Drawing.Bitmap(width, height);
        }
        public virtual int StopSend() { return 0; }
    }
}
