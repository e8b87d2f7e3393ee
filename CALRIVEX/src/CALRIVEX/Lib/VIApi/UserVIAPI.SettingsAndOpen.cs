/*
 * Exposes the viewer control's display, playback, audio and title settings as properties, and
 * opens the connection to the video server. Most public properties check InvokeRequired and, when
 * called from another thread, run their private get/set helper through Invoke, so the backing
 * fields are read and written on the control's thread. Some setters also push the new value to
 * viServer if it already exists, and Open pushes the stored fields when it creates viServer, so
 * those settings may be made before or after Open. FastLiveMode, FrameTime, TitleOperation and
 * Open act on the MonitorInfoList entry marked Current, and fall back to the control's own fields
 * when the list is empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UA = CALRIVEX.Lib.VIApi.UtilityAPI;

namespace CALRIVEX.Lib.VIApi
{
	public partial class UserVIAPI : UserControl
	{
		/// <summary>
		/// 0 sets viServer.OnlyKeyFrame to true and any other value sets it to false. The value is
		/// kept in _FastPlayMode so that Open can apply it to a server created later.
		/// </summary>
		public int FastPlayMode
		{
			get
			{
				if (base.InvokeRequired)
				{
					// Invoke blocks until the UI thread has run the getter, and returns its result
					// boxed as object, so it is unboxed here.
					return (int)Invoke(new System.Func<int>(getFastPlayMode));
				}
				return getFastPlayMode();
			}
			set
			{
				if (base.InvokeRequired)
				{
					// Invoke waits for the UI thread to finish the setter, so the new value is in
					// place when the property returns to the caller.
					Invoke(new MethodInvoker(delegate
					{
						setFastPlayMode(value);
					}));
				}
				else
				{
					setFastPlayMode(value);
				}
			}
		}
		private int getFastPlayMode()
		{
			return _FastPlayMode;
		}
		private void setFastPlayMode(int value)
		{
			_FastPlayMode = value;
			// viServer is null until Open succeeds; in that case the stored field is applied by
			// Open instead.
			if (viServer != null)
			{
				// Reads back through the public getter. This code runs on the UI thread, so the
				// getter returns the _FastPlayMode just stored. Example: value 2 gives
				// OnlyKeyFrame false, and value 0 gives true.
				if (FastPlayMode == 0)
				{
					viServer.OnlyKeyFrame = true;
				}
				else
				{
					viServer.OnlyKeyFrame = false;
				}
			}
		}
		/// <summary>
		/// Per-monitor setting: it reads and writes the Current monitor's BaseInfo.FastLiveMode
		/// when one exists, and otherwise uses _FastLiveMode.
		/// </summary>
		public int FastLiveMode
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getFastLiveMode));
				}
				return getFastLiveMode();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setFastLiveMode(value);
					}));
				}
				else
				{
					setFastLiveMode(value);
				}
			}
		}
		/// <summary>
		/// Returns the value of the first MonitorInfoList entry whose BaseInfo.Current is set. With
		/// an empty list, or with no Current entry, it returns _FastLiveMode.
		/// </summary>
		private int getFastLiveMode()
		{
			if (MonitorInfoList.Count == 0)
			{
				return _FastLiveMode;
			}
			for (int i = 0; i < MonitorInfoList.Count; i++)
			{
				if (MonitorInfoList[i].BaseInfo.Current)
				{
					return MonitorInfoList[i].BaseInfo.FastLiveMode;
				}
			}
			return _FastLiveMode;
		}
		private void setFastLiveMode(int value)
		{
			if (MonitorInfoList.Count == 0)
			{
				_FastLiveMode = value;
			}
			else
			{
				for (int i = 0; i < MonitorInfoList.Count; i++)
				{
					if (MonitorInfoList[i].BaseInfo.Current)
					{
						// The entry is taken out, changed and stored back at index i, so that the
						// list holds the new value.
						MonitorInfoInternal monitorInfo = MonitorInfoList[i];
						monitorInfo.BaseInfo.FastLiveMode = value;
						MonitorInfoList[i] = monitorInfo;
						// Returns here, so when a Current monitor takes the value, _FastLiveMode
						// and viServer.OnlyKeyFrameLive are left as they were.
						return;
					}
				}
				// The list is not empty but has no Current entry, so the value goes to the
				// control-wide field, as it does with an empty list.
				_FastLiveMode = value;
			}
			if (viServer != null)
			{
				// Only the control-wide field drives OnlyKeyFrameLive: 0 gives true and any other
				// value gives false.
				if (_FastLiveMode == 0)
				{
					viServer.OnlyKeyFrameLive = true;
				}
				else
				{
					viServer.OnlyKeyFrameLive = false;
				}
			}
		}
		public int EleZoom
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getZoom));
				}
				return getZoom();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setZoom(value);
					}));
				}
				else
				{
					setZoom(value);
				}
			}
		}
		private int getZoom()
		{
			return _Zoom;
		}
		private void setZoom(int value)
		{
		}
		/// <summary>
		/// Callers can only read this property. The private setter writes only _FrameTime, while
		/// the getter prefers the Current monitor's BaseInfo.FrameTime. So when a Current monitor
		/// exists, a value set here is not what the getter returns.
		/// </summary>
		public string FrameTime
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (string)Invoke(new System.Func<string>(getFrameTime));
				}
				return getFrameTime();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setFrameTime(value);
					}));
				}
				else
				{
					setFrameTime(value);
				}
			}
		}
		/// <summary>
		/// Uses the same lookup as getFastLiveMode: the first Current monitor's value, otherwise
		/// _FrameTime.
		/// </summary>
		private string getFrameTime()
		{
			if (MonitorInfoList.Count == 0)
			{
				return _FrameTime;
			}
			for (int i = 0; i < MonitorInfoList.Count; i++)
			{
				if (MonitorInfoList[i].BaseInfo.Current)
				{
					return MonitorInfoList[i].BaseInfo.FrameTime;
				}
			}
			return _FrameTime;
		}
		private void setFrameTime(string value)
		{
			_FrameTime = value;
		}
		/// <summary>
		/// ResolutionHeight and ResolutionWidth can be set only inside the class. Open sets them to
		/// the size of DispImageDummy when no monitor list is in use.
		/// </summary>
		public int ResolutionHeight
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getResolutionHeight));
				}
				return getResolutionHeight();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setResolutionHeight(value);
					}));
				}
				else
				{
					setResolutionHeight(value);
				}
			}
		}
		private int getResolutionHeight()
		{
			return _ResolutionHeight;
		}
		private void setResolutionHeight(int value)
		{
			_ResolutionHeight = value;
		}
		public int ResolutionWidth
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getResolutionWidth));
				}
				return getResolutionWidth();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setResolutionWidth(value);
					}));
				}
				else
				{
					setResolutionWidth(value);
				}
			}
		}
		private int getResolutionWidth()
		{
			return _ResolutionWidth;
		}
		private void setResolutionWidth(int value)
		{
			_ResolutionWidth = value;
		}
		/// <summary>
		/// The setter only stores the value. It is not range-checked and is not forwarded to
		/// viServer.
		/// </summary>
		public int SkipRecordGap
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getSkipRecordGap));
				}
				return getSkipRecordGap();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setSkipRecordGap(value);
					}));
				}
				else
				{
					setSkipRecordGap(value);
				}
			}
		}
		private int getSkipRecordGap()
		{
			return _SkipRecordGap;
		}
		private void setSkipRecordGap(int value)
		{
			_SkipRecordGap = value;
		}
		/// <summary>
		/// Stored as given, with no check and nothing pushed to viServer.
		/// </summary>
		public int GapClearImage
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getGapClearImage));
				}
				return getGapClearImage();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setGapClearImage(value);
					}));
				}
				else
				{
					setGapClearImage(value);
				}
			}
		}
		private int getGapClearImage()
		{
			return _GapClearImage;
		}
		private void setGapClearImage(int value)
		{
			_GapClearImage = value;
		}
		/// <summary>
		/// Stored as given. It has no effect on viServer in this class.
		/// </summary>
		public bool PauseLatestFrame
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (bool)Invoke(new System.Func<bool>(getPauseLatestFrame));
				}
				return getPauseLatestFrame();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPauseLatestFrame(value);
					}));
				}
				else
				{
					setPauseLatestFrame(value);
				}
			}
		}
		private bool getPauseLatestFrame()
		{
			return _PauseLatestFrame;
		}
		private void setPauseLatestFrame(bool value)
		{
			_PauseLatestFrame = value;
		}
		/// <summary>
		/// The four PicturePos coordinates have private setters and are stored without checks. Top
		/// is never compared with bottom.
		/// </summary>
		public int PicturePosTopX
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPicturePosTopX));
				}
				return getPicturePosTopX();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPicturePosTopX(value);
					}));
				}
				else
				{
					setPicturePosTopX(value);
				}
			}
		}
		private int getPicturePosTopX()
		{
			return _PicturePosTopX;
		}
		private void setPicturePosTopX(int value)
		{
			_PicturePosTopX = value;
		}
		public int PicturePosTopY
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPicturePosTopY));
				}
				return getPicturePosTopY();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPicturePosTopY(value);
					}));
				}
				else
				{
					setPicturePosTopY(value);
				}
			}
		}
		private int getPicturePosTopY()
		{
			return _PicturePosTopY;
		}
		private void setPicturePosTopY(int value)
		{
			_PicturePosTopY = value;
		}
		public int PicturePosBottomX
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPicturePosBottomX));
				}
				return getPicturePosBottomX();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPicturePosBottomX(value);
					}));
				}
				else
				{
					setPicturePosBottomX(value);
				}
			}
		}
		private int getPicturePosBottomX()
		{
			return _PicturePosBottomX;
		}
		private void setPicturePosBottomX(int value)
		{
			_PicturePosBottomX = value;
		}
		public int PicturePosBottomY
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPicturePosBottomY));
				}
				return getPicturePosBottomY();
			}
			private set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPicturePosBottomY(value);
					}));
				}
				else
				{
					setPicturePosBottomY(value);
				}
			}
		}
		private int getPicturePosBottomY()
		{
			return _PicturePosBottomY;
		}
		private void setPicturePosBottomY(int value)
		{
			_PicturePosBottomY = value;
		}
		/// <summary>
		/// Six search intervals follow, for normal, high-speed and frame play in the forward and
		/// reverse directions. Each is stored unchecked through the same marshalled get/set
		/// pattern.
		/// </summary>
		public int PlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPlaySearchInterval));
				}
				return getPlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPlaySearchInterval(value);
					}));
				}
				else
				{
					setPlaySearchInterval(value);
				}
			}
		}
		private int getPlaySearchInterval()
		{
			return _PlaySearchInterval;
		}
		private void setPlaySearchInterval(int value)
		{
			_PlaySearchInterval = value;
		}
		public int HispeedPlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getHispeedPlaySearchInterval));
				}
				return getHispeedPlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setHispeedPlaySearchInterval(value);
					}));
				}
				else
				{
					setHispeedPlaySearchInterval(value);
				}
			}
		}
		private int getHispeedPlaySearchInterval()
		{
			return _HispeedPlaySearchInterval;
		}
		private void setHispeedPlaySearchInterval(int value)
		{
			_HispeedPlaySearchInterval = value;
		}
		public int FramePlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getFramePlaySearchInterval));
				}
				return getFramePlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setFramePlaySearchInterval(value);
					}));
				}
				else
				{
					setFramePlaySearchInterval(value);
				}
			}
		}
		private int getFramePlaySearchInterval()
		{
			return _FramePlaySearchInterval;
		}
		private void setFramePlaySearchInterval(int value)
		{
			_FramePlaySearchInterval = value;
		}
		public int RevPlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getRevPlaySearchInterval));
				}
				return getRevPlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setRevPlaySearchInterval(value);
					}));
				}
				else
				{
					setRevPlaySearchInterval(value);
				}
			}
		}
		private int getRevPlaySearchInterval()
		{
			return _RevPlaySearchInterval;
		}
		private void setRevPlaySearchInterval(int value)
		{
			_RevPlaySearchInterval = value;
		}
		public int HispeedRevPlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getHispeedRevPlaySearchInterval));
				}
				return getHispeedRevPlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setHispeedRevPlaySearchInterval(value);
					}));
				}
				else
				{
					setHispeedRevPlaySearchInterval(value);
				}
			}
		}
		private int getHispeedRevPlaySearchInterval()
		{
			return _HispeedRevPlaySearchInterval;
		}
		private void setHispeedRevPlaySearchInterval(int value)
		{
			_HispeedRevPlaySearchInterval = value;
		}
		public int FrameRevPlaySearchInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getFrameRevPlaySearchInterval));
				}
				return getFrameRevPlaySearchInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setFrameRevPlaySearchInterval(value);
					}));
				}
				else
				{
					setFrameRevPlaySearchInterval(value);
				}
			}
		}
		private int getFrameRevPlaySearchInterval()
		{
			return _FrameRevPlaySearchInterval;
		}
		private void setFrameRevPlaySearchInterval(int value)
		{
			_FrameRevPlaySearchInterval = value;
		}
		/// <summary>
		/// The cache intervals, thresholds and timing values below are plain auto-properties.
		/// Unlike the others, they do no Invoke marshalling, so they are read and written on the
		/// caller's thread.
		/// </summary>
		public int PlayCacheInterval
		{
			get;
			set;
		}
		public int HispeedPlayCacheInterval
		{
			get;
			set;
		}
		public int FramePlayCacheInterval
		{
			get;
			set;
		}
		public int RevPlayCacheInterval
		{
			get;
			set;
		}
		public int HispeedRevPlayCacheInterval
		{
			get;
			set;
		}
		public int FrameRevPlayCacheInterval
		{
			get;
			set;
		}
		public int PlayStartFrameThresh
		{
			get;
			set;
		}
		public int HispeedPlayStartFrameThresh
		{
			get;
			set;
		}
		public int SleepMilliseconds
		{
			get;
			set;
		}
		public int AutoLowRateModeTime
		{
			get;
			set;
		}
		public int SetFrameFullrateTimerIntervalReversePlay
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as given. DispMode is not validated against any set of modes.
		/// </summary>
		public int DispMode
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getDispMode));
				}
				return getDispMode();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setDispMode(value);
					}));
				}
				else
				{
					setDispMode(value);
				}
			}
		}
		private int getDispMode()
		{
			return _DispMode;
		}
		private void setDispMode(int value)
		{
			_DispMode = value;
		}
		/// <summary>
		/// Stored without a range check, so zero or negative counts are accepted here.
		/// </summary>
		public int BufferNum
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getBufferNum));
				}
				return getBufferNum();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setBufferNum(value);
					}));
				}
				else
				{
					setBufferNum(value);
				}
			}
		}
		private int getBufferNum()
		{
			return _BufferNum;
		}
		private void setBufferNum(int value)
		{
			_BufferNum = value;
		}
		public int GoToLastGoBackInterval
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getGoToLastGoBackInterval));
				}
				return getGoToLastGoBackInterval();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setGoToLastGoBackInterval(value);
					}));
				}
				else
				{
					setGoToLastGoBackInterval(value);
				}
			}
		}
		private int getGoToLastGoBackInterval()
		{
			return _GoToLastGoBackInterval;
		}
		private void setGoToLastGoBackInterval(int value)
		{
			_GoToLastGoBackInterval = value;
		}
		/// <summary>
		/// Unlike EnableRecvFrmBuffering and the settings after it, a change here is not pushed to
		/// an open viServer. The field reaches viServer.UseHWCodec only when Open creates the
		/// server.
		/// </summary>
		public bool HardwareDecoding
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (bool)Invoke(new System.Func<bool>(getHardwareDecoding));
				}
				return getHardwareDecoding();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setHardwareDecoding(value);
					}));
				}
				else
				{
					setHardwareDecoding(value);
				}
			}
		}
		private bool getHardwareDecoding()
		{
			return _HardwareDecoding;
		}
		private void setHardwareDecoding(bool value)
		{
			_HardwareDecoding = value;
		}
		public bool EnableRecvFrmBuffering
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (bool)Invoke(new System.Func<bool>(getEnableRecvFrmBuffering));
				}
				return getEnableRecvFrmBuffering();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setEnableRecvFrmBuffering(value);
					}));
				}
				else
				{
					setEnableRecvFrmBuffering(value);
				}
			}
		}
		private bool getEnableRecvFrmBuffering()
		{
			return _EnableRecvFrmBuffering;
		}
		private void setEnableRecvFrmBuffering(bool value)
		{
			// The field is stored first so that Open can reapply it; the value is then forwarded
			// at once if the server is open.
			_EnableRecvFrmBuffering = value;
			if (viServer != null)
			{
				viServer.EnableRecvFrmBuffering = _EnableRecvFrmBuffering;
			}
		}
		public bool Use2ndStream
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (bool)Invoke(new System.Func<bool>(getUse2ndStream));
				}
				return getUse2ndStream();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setUse2ndStream(value);
					}));
				}
				else
				{
					setUse2ndStream(value);
				}
			}
		}
		private bool getUse2ndStream()
		{
			return _Use2ndStream;
		}
		private void setUse2ndStream(bool value)
		{
			// The field is kept for Open and forwarded to an existing server straight away.
			_Use2ndStream = value;
			if (viServer != null)
			{
				viServer.Use2ndStream = _Use2ndStream;
			}
		}
		public int ImageSamplingSkip
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getImageSamplingSkip));
				}
				return getImageSamplingSkip();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setImageSamplingSkip(value);
					}));
				}
				else
				{
					setImageSamplingSkip(value);
				}
			}
		}
		private int getImageSamplingSkip()
		{
			return _ImageSamplingSkip;
		}
		private void setImageSamplingSkip(int value)
		{
			// The value is not range-checked. It is kept for Open and forwarded to an existing
			// server.
			_ImageSamplingSkip = value;
			if (viServer != null)
			{
				viServer.ImageSamplingSkip = _ImageSamplingSkip;
			}
		}
		public int PlaybackFrameCacheMaxNum
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getPlaybackFrameCacheMaxNum));
				}
				return getPlaybackFrameCacheMaxNum();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setPlaybackFrameCacheMaxNum(value);
					}));
				}
				else
				{
					setPlaybackFrameCacheMaxNum(value);
				}
			}
		}
		private int getPlaybackFrameCacheMaxNum()
		{
			return _PlaybackFrameCacheMaxNum;
		}
		private void setPlaybackFrameCacheMaxNum(int value)
		{
			// Values below setPlaybackFrameCacheMaxNum_Min are raised to that minimum, so the
			// stored and forwarded count is never under it. There is no upper bound, and zero or
			// negative input also becomes the minimum.
			if (value >= setPlaybackFrameCacheMaxNum_Min)
			{
				_PlaybackFrameCacheMaxNum = value;
			}
			else
			{
				_PlaybackFrameCacheMaxNum = setPlaybackFrameCacheMaxNum_Min;
			}
			if (viServer != null)
			{
				viServer.PlaybackFrameCacheMaxNum = _PlaybackFrameCacheMaxNum;
			}
		}
		public int AudioRcvEnable
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getAudioRcvEnable));
				}
				return getAudioRcvEnable();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setAudioRcvEnable(value);
					}));
				}
				else
				{
					setAudioRcvEnable(value);
				}
			}
		}
		private int getAudioRcvEnable()
		{
			return _AudioRcvEnable;
		}
		private void setAudioRcvEnable(int value)
		{
			// Any non-zero value, negatives included, is stored as 1, and zero is stored as 0. For
			// example, 5 becomes 1 and -3 becomes 1. The flag is not forwarded to viServer.
			if (value == 0)
			{
				_AudioRcvEnable = 0;
			}
			else
			{
				_AudioRcvEnable = 1;
			}
		}
		public int Mute
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getMute));
				}
				return getMute();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setMute(value);
					}));
				}
				else
				{
					setMute(value);
				}
			}
		}
		private int getMute()
		{
			return _Mute;
		}
		private void setMute(int value)
		{
			// Normalised like AudioRcvEnable: 0 stays 0 and anything else becomes 1.
			if (value == 0)
			{
				_Mute = 0;
			}
			else
			{
				_Mute = 1;
			}
		}
		public int Volume
		{
			get
			{
				if (base.InvokeRequired)
				{
					return (int)Invoke(new System.Func<int>(getVolume));
				}
				return getVolume();
			}
			set
			{
				if (base.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate
					{
						setVolume(value);
					}));
				}
				else
				{
					setVolume(value);
				}
			}
		}
		private int getVolume()
		{
			return _Volume;
		}
		private void setVolume(int value)
		{
			// Stored as given, with no range check and no clamping.
			_Volume = value;
		}
		/// <summary>
		/// Adds, updates or removes one of the titles keyed by id, in the title table of the
		/// control or of the Current monitor. It returns 0 on success. Otherwise it returns the
		/// result of setEventError for the first parameter that fails its check, and the table is
		/// left untouched.
		/// </summary>
		public int TitleOperation(int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style)
		{
			if (base.InvokeRequired)
			{
				// Re-enters this method on the UI thread with all eleven arguments, and returns
				// that call's result.
				return (int)Invoke(new System.Func<int, int, string, int, int, int, string, int, int, int, int, int>(TitleOperation), id, command, text, xPosition, yPosition, align, font, fontSize, foreColor, borderColor, style);
			}
			// Accepts id from 1 to 6; the second test reduces to id > 6.
			if (id < 1 || (id > 1 && id > 6))
			{
				return setEventError(ErrorType.ParameterError, "Specified id parameter is out of range(1-6).", null);
			}
			// command must be 0, which removes the title, or 1, which adds or updates it.
			if (command < 0 || (command > 1 && command > 1))
			{
				return setEventError(ErrorType.ParameterError, "Specified command parameter is unexpected value(0or1).", null);
			}
			// A null text passes; only strings over 256 characters are rejected. The font check
			// below works the same way.
			if (text != null && text.Length > 256)
			{
				return setEventError(ErrorType.ParameterError, "Specified text parameter is over max length(256).", null);
			}
			if (xPosition < 0)
			{
				return setEventError(ErrorType.ParameterError, "Specified xPosition parameter is negative value.", null);
			}
			if (yPosition < 0)
			{
				return setEventError(ErrorType.ParameterError, "Specified yPosition parameter is negative value.", null);
			}
			// align must be 0 to 5 inclusive.
			if (align < 0 || (align > 1 && align > 5))
			{
				return setEventError(ErrorType.ParameterError, "Specified align parameter is unexpected value(0/1/2/3/4/5).", null);
			}
			if (font != null && font.Length > 256)
			{
				return setEventError(ErrorType.ParameterError, "Specified font parameter is over max length(256).", null);
			}
			// fontSize must be 8 to 128 inclusive. For example, 7 and 129 fail, while 8 and 128
			// pass.
			if (fontSize < 8 || (fontSize > 8 && fontSize > 128))
			{
				return setEventError(ErrorType.ParameterError, "Specified fontSize parameter is out of range(8-128).", null);
			}
			// Each colour must be between 0 and 16777215 (0xFFFFFF), which is a 24-bit value. The
			// border colour below follows the same rule.
			if (foreColor < 0 || (foreColor > 0 && foreColor > 16777215))
			{
				return setEventError(ErrorType.ParameterError, "Specified foreColor parameter is out of range(0-16777215).", null);
			}
			if (borderColor < 0 || (borderColor > 0 && borderColor > 16777215))
			{
				return setEventError(ErrorType.ParameterError, "Specified borderColor parameter is out of range(0-16777215).", null);
			}
			// style must be 0 to 3 inclusive.
			if (style < 0 || (style > 0 && style > 3))
			{
				return setEventError(ErrorType.ParameterError, "Specified style parameter is unexpected value(0/1/2/3).", null);
			}
			TitleOperaionInfo titleOperaionInfo = null;
			Dictionary<int, TitleOperaionInfo> dictionary = null;
			// With no monitors in the list, the control's own TitleOperationInfoTable is used.
			if (MonitorInfoList.Count == 0)
			{
				dictionary = TitleOperationInfoTable;
			}
			else
			{
				// This loop has no break, so if several entries are Current, the last one's table
				// is used. If none is Current, dictionary stays null, and the call changes nothing
				// but still returns 0.
				for (int i = 0; i < MonitorInfoList.Count; i++)
				{
					MonitorInfoInternal monitorInfoInternal = MonitorInfoList[i];
					if (monitorInfoInternal.BaseInfo.Current)
					{
						dictionary = monitorInfoInternal.TitleOperationInfoTable;
					}
				}
			}
			// command 1 reuses the entry for id, or creates and registers a new one. It then
			// overwrites every field, so each call replaces all of that title's settings.
			if (command == 1)
			{
				if (dictionary != null)
				{
					if (dictionary.ContainsKey(id))
					{
						titleOperaionInfo = dictionary[id];
					}
					else
					{
						titleOperaionInfo = new TitleOperaionInfo();
						dictionary[id] = titleOperaionInfo;
					}
				}
				if (titleOperaionInfo != null)
				{
					titleOperaionInfo.command = command;
					titleOperaionInfo.text = text;
					titleOperaionInfo.xPosition = xPosition;
					titleOperaionInfo.yPosition = yPosition;
					titleOperaionInfo.align = align;
					titleOperaionInfo.font = font;
					titleOperaionInfo.fontSize = fontSize;
					titleOperaionInfo.foreColor = foreColor;
					titleOperaionInfo.borderColor = borderColor;
					titleOperaionInfo.style = style;
				}
			}
			else if (dictionary != null && dictionary.ContainsKey(id))
			{
				// command 0 removes the title for id. An id with no entry is ignored, and the call
				// still returns 0.
				dictionary.Remove(id);
			}
			return 0;
		}
		/// <summary>
		/// Resets the display image, then creates the server connection unless one already exists.
		/// It returns 0 on success, or the result of setEventError for OpenError or AlreadyOpened.
		/// </summary>
		public int Open()
		{
			if (base.InvokeRequired)
			{
				return (int)Invoke(new System.Func<int>(Open));
			}
			int result = 0;
			if (MonitorInfoList.Count == 0)
			{
				// The image handle is released and zeroed inside the CritDispImage section, so
				// code that takes the same section never sees a handle while it is being deleted.
				UA.EnterCriticalSection(ref CritDispImage);
				try
				{
					if (DispImage != System.IntPtr.Zero)
					{
						UA.DeleteObject(DispImage);
						DispImage = System.IntPtr.Zero;
					}
				}
				finally
				{
					UA.LeaveCriticalSection(ref CritDispImage);
				}
				// After the reset, the reported resolution is the size of DispImageDummy.
				ResolutionWidth = DispImageDummy.Width;
				ResolutionHeight = DispImageDummy.Height;
			}
			else
			{
				// Only the first Current monitor is reset. Its image is released under the same
				// CritDispImage section, and the changed entry is stored back at index i.
				for (int i = 0; i < MonitorInfoList.Count; i++)
				{
					MonitorInfoInternal value = MonitorInfoList[i];
					if (value.BaseInfo.Current)
					{
						UA.EnterCriticalSection(ref CritDispImage);
						try
						{
							if (value.DispImage != System.IntPtr.Zero)
							{
								UA.DeleteObject(value.DispImage);
								value.DispImage = System.IntPtr.Zero;
							}
						}
						finally
						{
							UA.LeaveCriticalSection(ref CritDispImage);
						}
						value.BaseInfo.ResolutionWidth = DispImageDummy.Width;
						value.BaseInfo.ResolutionHeight = DispImageDummy.Height;
						MonitorInfoList[i] = value;
						break;
					}
				}
			}
			// The image reset above still happens when viServer already exists and the call ends
			// with AlreadyOpened.
			if (viServer == null)
			{
				try
				{
					// HttpTimeout is multiplied by 1000 for both the constructor and WaitTimeout;
					// for example, 10 becomes 10000. Port is narrowed to short.
					viServer = new VISvr(IPAddr, (short)Port, UserName, Password, true, HttpTimeout * 1000);
					// A server object without Metadata is treated as a failed connection, the same
					// as an exception.
					if (viServer != null && viServer.Metadata != null)
					{
						viServer.WaitTimeout = HttpTimeout * 1000;
						// Frame, disconnect and end-of-playback notifications are routed to this
						// control's handlers.
						viServer.OnNewFrame = OnNewFrame;
						viServer.OnServerDisconnect = OnServerDisconnect;
						viServer.OnPlaybackReachedEnd = OnPlaybackReachedEnd;
						viServerInfo = viServer.GetServerInformation();
						// Settings stored before the connection are applied now. The key-frame
						// flags use the same mapping as their setters: 0 gives true.
						if (FastPlayMode == 0)
						{
							viServer.OnlyKeyFrame = true;
						}
						else
						{
							viServer.OnlyKeyFrame = false;
						}
						if (_FastLiveMode == 0)
						{
							viServer.OnlyKeyFrameLive = true;
						}
						else
						{
							viServer.OnlyKeyFrameLive = false;
						}
						viServer.ImageSamplingSkip = _ImageSamplingSkip;
						viServer.UseHWCodec = _HardwareDecoding;
						viServer.EnableRecvFrmBuffering = _EnableRecvFrmBuffering;
						viServer.Use2ndStream = _Use2ndStream;
						viServer.PlaybackFrameCacheMaxNum = _PlaybackFrameCacheMaxNum;
					}
					else
					{
						// The error text carries the endpoint as [IPAddr:Port]. viServer is
						// cleared so that a later Open can try again.
						result = setEventError(ErrorType.OpenError, "[" + IPAddr + ":" + Port + "]", null);
						viServer = null;
					}
				}
				catch (System.Exception)
				{
					// Any exception from construction or setup takes the same path, and the partly
					// set up server is dropped.
					result = setEventError(ErrorType.OpenError, "[" + IPAddr + ":" + Port + "]", null);
					viServer = null;
				}
			}
			else
			{
				// An existing connection is kept as it is; only the AlreadyOpened error is raised.
				result = setEventError(ErrorType.AlreadyOpened, "", null);
			}
			return result;
		}
	}
}
