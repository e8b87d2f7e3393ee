/*
 * Exposes the control's display, playback-tuning and audio settings as properties, and opens,
 * closes and reports the native event-API connection. Every public accessor, and Open, Close and
 * IsOpened, first checks InvokeRequired; from another thread it reruns itself on the control's UI
 * thread through Control.Invoke, so the private get/set helpers run on that thread when reached
 * through these members. Resolution and picture-position values come from the first
 * MonitorInfoList entry whose BaseInfo.Current is true, and fall back to a stored field when the
 * list is empty or no entry is current. Open must succeed before the timers and monitor list are
 * used: it creates the handle, registers the callback, connects, logs in, attaches timer handlers
 * and starts two timers. Close undoes those steps, and Open also calls it on any failure after the
 * handle exists.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using CALRIVEX.Lib.VIApi;
using ErrorType = CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType;
using UA = CALRIVEX.Lib.VIApi.UtilityAPI;
using CALRIVEX.Lib.ControlTool;

namespace CALRIVEX.Lib.EvApi
{
    public partial class UserEvAPI : System.Windows.Forms.UserControl
    {
        #region "Public"
        #region "Property"
        #region "Display"

        /// <summary>
        /// Returns the FrameTime of the first current monitor. When the monitor list is empty, or
        /// no entry is flagged current, it returns the locally stored _FrameTime instead.
        /// </summary>
        private string getFrameTime()
        {
            // With no monitors the loop below could find nothing, so the stored field is returned
            // directly.
            if(1 > MonitorInfoList.Count )
            {
                return _FrameTime;
            }

            // The scan runs in list order and stops at the first entry flagged current, so if two
            // entries were both flagged, the lower index wins.
            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.FrameTime;
                }
            }
            // Reached when monitors exist but none is flagged current.
            return _FrameTime;
        }
        /// <summary>
        /// Only updates the fallback field. While a monitor is current, getFrameTime keeps
        /// returning that monitor's value, not this one.
        /// </summary>
        private void setFrameTime(string value)
        {
            _FrameTime = value;
        }

        /// <summary>
        /// Height taken from the current monitor, with the same fallback as getFrameTime. The
        /// setter is private, so outside callers can only read it.
        /// </summary>
        public int ResolutionHeight
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks this thread until the UI thread has run getResolutionHeight.
                    // It returns the result boxed as object, hence the cast back to int. The UI
                    // thread must therefore not be waiting on the calling thread.
                    return (int)this.Invoke(new Func<int>( getResolutionHeight ));
                }
                return getResolutionHeight(); 
            }
            // Writes only the fallback field through setResolutionHeight, marshalled to the UI
            // thread like the getter.
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setResolutionHeight(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setResolutionHeight(value);
                }
            }
        }
        /// <summary>
        /// Example: with entries [Current=false, height 720] and [Current=true, height 1080], this
        /// returns 1080. If both were false it returns _ResolutionHeight, and it does the same for
        /// an empty list.
        /// </summary>
        private int getResolutionHeight()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _ResolutionHeight;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.ResolutionHeight;
                }
            }
            return _ResolutionHeight;
        }
        /// <summary>
        /// A new value shows in the getter only while no monitor is flagged current.
        /// </summary>
        private void setResolutionHeight(int value)
        {
            _ResolutionHeight = value;
        }

        /// <summary>
        /// Width counterpart of ResolutionHeight, with the same monitor-first lookup, private
        /// setter and UI-thread marshalling.
        /// </summary>
        public int ResolutionWidth
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getResolutionWidth));
                }
                return getResolutionWidth(); 
            }
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setResolutionWidth(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setResolutionWidth(value);
                }
            }
        }
        /// <summary>
        /// Returns the first current monitor's ResolutionWidth. The stored field covers both the
        /// empty list and the no-current-entry case.
        /// </summary>
        private int getResolutionWidth()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _ResolutionWidth;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.ResolutionWidth;
                }
            }
            return _ResolutionWidth;
        }
        /// <summary>
        /// Stores the fallback width unchanged, with no range check.
        /// </summary>
        private void setResolutionWidth(int value)
        {
            _ResolutionWidth = value;
        }

        /// <summary>
        /// Unlike the display values above, this is a plain stored setting. The getter never
        /// consults MonitorInfoList, so a set is visible to the next get.
        /// </summary>
        public int SkipRecordGap
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getSkipRecordGap));
                }
                return getSkipRecordGap(); 
            }
            // The setter is public, so any thread may write it; the write itself still happens on
            // the UI thread.
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setSkipRecordGap(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setSkipRecordGap(value);
                }
            }
        }
        private int getSkipRecordGap()
        {
            return _SkipRecordGap;
        }
        /// <summary>
        /// Stores the value unchanged. No bounds are applied, unlike setVolume, so zero or negative
        /// values are kept as given.
        /// </summary>
        private void setSkipRecordGap(int value)
        {
            _SkipRecordGap = value;
        }

        /// <summary>
        /// Another plain stored integer, read and written on the UI thread without validation.
        /// </summary>
        public int GapClearImage
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getGapClearImage));
                }
                return getGapClearImage(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setGapClearImage(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setGapClearImage(value);
                }
            }
        }
        private int getGapClearImage()
        {
            return _GapClearImage;
        }
        /// <summary>
        /// Stores the value as given. Nothing else is updated when it changes.
        /// </summary>
        private void setGapClearImage(int value)
        {
            _GapClearImage = value;
        }

        /// <summary>
        /// Boolean flag stored as given. The getter's Func&lt;bool&gt; path unboxes the Invoke
        /// result to bool.
        /// </summary>
        public bool PauseLatestFrame
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (bool)this.Invoke(new Func<bool>(getPauseLatestFrame));
                }
                return getPauseLatestFrame(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPauseLatestFrame(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPauseLatestFrame(value);
                }
            }
        }

        private bool getPauseLatestFrame()
        {
            return _PauseLatestFrame;
        }
        /// <summary>
        /// Only the flag changes; no other work is triggered from here.
        /// </summary>
        private void setPauseLatestFrame(bool value)
        {
            _PauseLatestFrame = value;
        }

        /// <summary>
        /// PicturePosTopX value of the current monitor's BaseInfo, with the usual stored-field
        /// fallback. Like the other three position properties it is read-only from outside.
        /// </summary>
        public int PicturePosTopX
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPicturePosTopX));
                }
                return getPicturePosTopX(); 
            }
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPicturePosTopX(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPicturePosTopX(value);
                }
            }
        }
        /// <summary>
        /// Each position getter scans the list on its own. Reading all four runs the loop four
        /// times, and the values agree on one monitor only if Current does not change between the
        /// reads.
        /// </summary>
        private int getPicturePosTopX()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _PicturePosTopX;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.PicturePosTopX;
                }
            }
            return _PicturePosTopX;
        }
        /// <summary>
        /// Fallback only; hidden while a monitor is current.
        /// </summary>
        private void setPicturePosTopX(int value)
        {
            _PicturePosTopX = value;
        }

        /// <summary>
        /// PicturePosTopY from the current monitor, otherwise the stored field, read on the UI
        /// thread.
        /// </summary>
        public int PicturePosTopY
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPicturePosTopY));
                }
                return getPicturePosTopY();
            }
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPicturePosTopY(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPicturePosTopY(value);
                }
            }
        }
        /// <summary>
        /// First current monitor's PicturePosTopY, else _PicturePosTopY.
        /// </summary>
        private int getPicturePosTopY()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _PicturePosTopY;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.PicturePosTopY;
                }
            }
            return _PicturePosTopY;
        }
        private void setPicturePosTopY(int value)
        {
            _PicturePosTopY = value;
        }

        /// <summary>
        /// PicturePosBottomX, resolved like the other position values; the private setter only
        /// fills the fallback.
        /// </summary>
        public int PicturePosBottomX
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPicturePosBottomX));
                }
                return getPicturePosBottomX(); 
            }
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPicturePosBottomX(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPicturePosBottomX(value);
                }
            }
        }
        /// <summary>
        /// Same scan as the other position getters, returning the bottom X value of the first
        /// current monitor.
        /// </summary>
        private int getPicturePosBottomX()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _PicturePosBottomX;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.PicturePosBottomX;
                }
            }
            return _PicturePosBottomX;
        }
        private void setPicturePosBottomX(int value)
        {
            _PicturePosBottomX = value;
        }

        /// <summary>
        /// PicturePosBottomY, last of the four position values, with the same lookup and
        /// marshalling.
        /// </summary>
        public int PicturePosBottomY
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPicturePosBottomY));
                }
                return getPicturePosBottomY();
            }
            private set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPicturePosBottomY(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPicturePosBottomY(value);
                }
            }
        }
        /// <summary>
        /// Returns _PicturePosBottomY when the list is empty or when no monitor is flagged current.
        /// </summary>
        private int getPicturePosBottomY()
        {
            if (1 > MonitorInfoList.Count)
            {
                return _PicturePosBottomY;
            }

            for (int i = 0; i < MonitorInfoList.Count; i++)
            {
                if (true == MonitorInfoList[i].BaseInfo.Current)
                {
                    return MonitorInfoList[i].BaseInfo.PicturePosBottomY;
                }
            }
            return _PicturePosBottomY;
        }
        private void setPicturePosBottomY(int value)
        {
            _PicturePosBottomY = value;
        }
        #endregion
        #region "Player"
        /// <summary>
        /// Plain stored setting, like every property in this region. Each setter writes a Trace
        /// line with the new value before storing it, so changes show in trace output, and none
        /// applies a range check.
        /// </summary>
        public int PlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPlaySearchInterval));
                }
                return getPlaySearchInterval(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPlaySearchInterval(value);
                }
            }
        }
        private int getPlaySearchInterval()
        {
            return _PlaySearchInterval;
        }
        /// <summary>
        /// The trace text is built before the store. With value 250 it reads
        /// "CALRIVEX.Lib.EvApi.UserEvAPI.PlaySearchInterval.set  (250)".
        /// </summary>
        private void setPlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.PlaySearchInterval.set  (" + value.ToString() + ")");
            _PlaySearchInterval = value;
        }

        /// <summary>
        /// Separate stored interval for the Hispeed variant, independent of PlaySearchInterval.
        /// </summary>
        public int HispeedPlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getHispeedPlaySearchInterval));
                }
                return getHispeedPlaySearchInterval(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setHispeedPlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setHispeedPlaySearchInterval(value);
                }
            }
        }
        private int getHispeedPlaySearchInterval()
        {
            return _HispeedPlaySearchInterval;
        }
        /// <summary>
        /// Logs and stores the value as given, with no validation.
        /// </summary>
        private void setHispeedPlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.HispeedPlaySearchInterval.set  (" + value.ToString() + ")");
            _HispeedPlaySearchInterval = value;
        }

        /// <summary>
        /// Frame variant of the search interval, kept in its own field.
        /// </summary>
        public int FramePlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getFramePlaySearchInterval));
                }
                return getFramePlaySearchInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setFramePlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setFramePlaySearchInterval(value);
                }
            }
        }
        private int getFramePlaySearchInterval()
        {
            return _FramePlaySearchInterval;
        }
        /// <summary>
        /// Logs and stores the value; nothing else is updated.
        /// </summary>
        private void setFramePlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.FramePlaySearchInterval.set  (" + value.ToString() + ")");
            _FramePlaySearchInterval = value;
        }

        /// <summary>
        /// Rev variant of the search interval, stored independently of the forward values.
        /// </summary>
        public int RevPlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getRevPlaySearchInterval));
                }
                return getRevPlaySearchInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setRevPlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setRevPlaySearchInterval(value);
                }
            }
        }
        private int getRevPlaySearchInterval()
        {
            return _RevPlaySearchInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setRevPlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.RevPlaySearchInterval.set  (" + value.ToString() + ")");
            _RevPlaySearchInterval = value;
        }

        /// <summary>
        /// HispeedRev search interval, stored and traced like the others.
        /// </summary>
        public int HispeedRevPlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getHispeedRevPlaySearchInterval));
                }
                return getHispeedRevPlaySearchInterval(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setHispeedRevPlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setHispeedRevPlaySearchInterval(value);
                }
            }
        }
        private int getHispeedRevPlaySearchInterval()
        {
            return _HispeedRevPlaySearchInterval;
        }
        /// <summary>
        /// Logs and stores the value without validation.
        /// </summary>
        private void setHispeedRevPlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.HispeedRevPlaySearchInterval.set  (" + value.ToString() + ")");
            _HispeedRevPlaySearchInterval = value;
        }

        /// <summary>
        /// FrameRev search interval, the last of the six search intervals.
        /// </summary>
        public int FrameRevPlaySearchInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getFrameRevPlaySearchInterval));
                }
                return getFrameRevPlaySearchInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setFrameRevPlaySearchInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setFrameRevPlaySearchInterval(value);
                }
            }
        }
        private int getFrameRevPlaySearchInterval()
        {
            return _FrameRevPlaySearchInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setFrameRevPlaySearchInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.FrameRevPlaySearchInterval.set  (" + value.ToString() + ")");
            _FrameRevPlaySearchInterval = value;
        }

        /// <summary>
        /// First of six cache-interval settings that mirror the six search intervals in naming and
        /// behaviour.
        /// </summary>
        public int PlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPlayCacheInterval));
                }
                return getPlayCacheInterval(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPlayCacheInterval(value);
                }
            }
        }
        private int getPlayCacheInterval()
        {
            return _PlayCacheInterval;
        }
        /// <summary>
        /// Logs the value, then stores it; no range check.
        /// </summary>
        private void setPlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.PlayCacheInterval.set  (" + value.ToString() + ")");
            _PlayCacheInterval = value;
        }

        /// <summary>
        /// Hispeed cache interval, in its own field.
        /// </summary>
        public int HispeedPlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getHispeedPlayCacheInterval));
                }
                return getHispeedPlayCacheInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setHispeedPlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setHispeedPlayCacheInterval(value);
                }
            }
        }
        private int getHispeedPlayCacheInterval()
        {
            return _HispeedPlayCacheInterval;
        }
        /// <summary>
        /// Trace line first, then the store.
        /// </summary>
        private void setHispeedPlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.HispeedPlayCacheInterval.set  (" + value.ToString() + ")");
            _HispeedPlayCacheInterval = value;
        }

        /// <summary>
        /// Frame cache interval, in its own field.
        /// </summary>
        public int FramePlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getFramePlayCacheInterval));
                }
                return getFramePlayCacheInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setFramePlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setFramePlayCacheInterval(value);
                }
            }
        }
        private int getFramePlayCacheInterval()
        {
            return _FramePlayCacheInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setFramePlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.FramePlayCacheInterval.set  (" + value.ToString() + ")");
            _FramePlayCacheInterval = value;
        }

        /// <summary>
        /// Rev cache interval, in its own field.
        /// </summary>
        public int RevPlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getRevPlayCacheInterval));
                }
                return getRevPlayCacheInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setRevPlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setRevPlayCacheInterval(value);
                }
            }
        }
        private int getRevPlayCacheInterval()
        {
            return _RevPlayCacheInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setRevPlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.RevPlayCacheInterval.set  (" + value.ToString() + ")");
            _RevPlayCacheInterval = value;
        }

        /// <summary>
        /// HispeedRev cache interval, in its own field.
        /// </summary>
        public int HispeedRevPlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getHispeedRevPlayCacheInterval));
                }
                return getHispeedRevPlayCacheInterval();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setHispeedRevPlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setHispeedRevPlayCacheInterval(value);
                }
            }
        }
        private int getHispeedRevPlayCacheInterval()
        {
            return _HispeedRevPlayCacheInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setHispeedRevPlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.HispeedRevPlayCacheInterval.set  (" + value.ToString() + ")");
            _HispeedRevPlayCacheInterval = value;
        }

        /// <summary>
        /// FrameRev cache interval, the last cache value.
        /// </summary>
        public int FrameRevPlayCacheInterval
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getFrameRevPlayCacheInterval));
                }
                return getFrameRevPlayCacheInterval(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setFrameRevPlayCacheInterval(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setFrameRevPlayCacheInterval(value);
                }
            }
        }
        private int getFrameRevPlayCacheInterval()
        {
            return _FrameRevPlayCacheInterval;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setFrameRevPlayCacheInterval(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.FrameRevPlayCacheInterval.set  (" + value.ToString() + ")");
            _FrameRevPlayCacheInterval = value;
        }

        /// <summary>
        /// Stored threshold, traced on change like the intervals.
        /// </summary>
        public int PlayStartFrameThresh
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getPlayStartFrameThresh));
                }
                return getPlayStartFrameThresh();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setPlayStartFrameThresh(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setPlayStartFrameThresh(value);
                }
            }
        }
        private int getPlayStartFrameThresh()
        {
            return _PlayStartFrameThresh;
        }
        /// <summary>
        /// Logs and stores the value; no check against the cache or search intervals.
        /// </summary>
        private void setPlayStartFrameThresh(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.PlayStartFrameThresh.set  (" + value.ToString() + ")");
            _PlayStartFrameThresh = value;
        }

        /// <summary>
        /// Hispeed counterpart of PlayStartFrameThresh, stored separately.
        /// </summary>
        public int HispeedPlayStartFrameThresh
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getHispeedPlayStartFrameThresh));
                }
                return getHispeedPlayStartFrameThresh(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setHispeedPlayStartFrameThresh(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setHispeedPlayStartFrameThresh(value);
                }
            }
        }
        private int getHispeedPlayStartFrameThresh()
        {
            return _HispeedPlayStartFrameThresh;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setHispeedPlayStartFrameThresh(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.HispeedPlayStartFrameThresh.set  (" + value.ToString() + ")");
            _HispeedPlayStartFrameThresh = value;
        }

        /// <summary>
        /// Stored integer; the setter logs and stores it and does nothing else.
        /// </summary>
        public int SleepMilliseconds
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getSleepMilliseconds));
                }
                return getSleepMilliseconds();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setSleepMilliseconds(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setSleepMilliseconds(value);
                }
            }
        }
        private int getSleepMilliseconds()
        {
            return _SleepMilliseconds;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setSleepMilliseconds(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.SleepMilliseconds.set  (" + value.ToString() + ")");
            _SleepMilliseconds = value;
        }

        /// <summary>
        /// Stored integer. Changing it does not touch TimerAutoLowRateMode in this setter, so the
        /// timer keeps whatever interval it already has.
        /// </summary>
        public int AutoLowRateModeTime
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getAutoLowRateModeTime));
                }
                return getAutoLowRateModeTime();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setAutoLowRateModeTime(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setAutoLowRateModeTime(value);
                }
            }
        }
        private int getAutoLowRateModeTime()
        {
            return _AutoLowRateModeTime;
        }
        /// <summary>
        /// Logs and stores the value; the timer is not restarted here.
        /// </summary>
        private void setAutoLowRateModeTime(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.AutoLowRateModeTime.set  (" + value.ToString() + ")");
            _AutoLowRateModeTime = value;
        }

        /// <summary>
        /// Stored integer. The setter does not restart or re-time TimerSetFrame.
        /// </summary>
        public int SetFrameFullrateTimerIntervalReversePlay
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getSetFrameFullrateTimerIntervalReversePlay));
                }
                return getSetFrameFullrateTimerIntervalReversePlay();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setSetFrameFullrateTimerIntervalReversePlay(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setSetFrameFullrateTimerIntervalReversePlay(value);
                }
            }
        }
        private int getSetFrameFullrateTimerIntervalReversePlay()
        {
            return _SetFrameFullrateTimerIntervalReversePlay;
        }
        /// <summary>
        /// Logs and stores the value unchanged.
        /// </summary>
        private void setSetFrameFullrateTimerIntervalReversePlay(int value)
        {
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.SetFrameFullrateTimerIntervalReversePlay.set  (" + value.ToString() + ")");
            _SetFrameFullrateTimerIntervalReversePlay = value;
        }
        #endregion
        #region "Audio"

        /// <summary>
        /// Accepts any int but stores only 0 or 1, then calls AudioRecvEnableUpdate.
        /// </summary>
        public int AudioRcvEnable
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getAudioRcvEnable));
                }
                return getAudioRcvEnable(); 
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setAudioRcvEnable(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
                    setAudioRcvEnable(value);
                }
            }
        }
        private int getAudioRcvEnable()
        {
            return _AudioRcvEnable;
        }
        /// <summary>
        /// The value is normalized before anything else runs.
        /// </summary>
        private void setAudioRcvEnable(int value)
        {
            // Zero stays 0; any other value, including a negative one, becomes 1. For example,
            // set(5) and set(-1) both read back as 1.
            if (value == 0)
            {
                _AudioRcvEnable = 0;
            }else
            {
                _AudioRcvEnable = 1;
            }
            // Runs after the normalized value is stored, and on every set, even when the stored
            // value did not change.
            AudioRecvEnableUpdate();
        }

        /// <summary>
        /// Same 0/1 normalization as AudioRcvEnable, followed by AudioOutMuteUpdate.
        /// </summary>
        public int Mute
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getMute));
                }
                return getMute();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setMute(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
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
            // Example: setMute(0) stores 0, while setMute(2) and setMute(-3) both store 1.
            if (value == 0)
            {
                _Mute = 0;
            }
            else
            {
                _Mute = 1;
            }
            // Runs after the store, on every set, whether or not the value changed.
            AudioOutMuteUpdate();
        }

        /// <summary>
        /// The stored volume is clamped to the range 0 to 100.
        /// </summary>
        public int Volume
        {
            get 
            {
                if (this.InvokeRequired)
                {
                    return (int)this.Invoke(new Func<int>(getVolume));
                }
                return getVolume();
            }
            set
            {
                // ■Mod by 20160622
                // インスタンスを呼んだスレッドのInvokeが必要か調べる
                if (this.InvokeRequired)
                {
                    //必要な場合はInvokeメソッドを呼ぶ
                    this.Invoke(new MethodInvoker(delegate { setVolume(value); }));
                }
                else
                {
                    //不要な場合はそのまま処理する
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
            // Example: -5 becomes 0, 150 becomes 100, and 42 stays 42.
            if (value < 0)
            {
                value = 0;
            }
            else if (100 < value)
            {
                value = 100;
            }

            // The field holds only clamped values set through this path.
            _Volume = value;
            // Runs after the clamped value is stored.
            AudioOutVolueUpdate();
        }
        #endregion
        #endregion

        #region "general method"
        /// <summary>
        /// サーバー接続を開始
        /// </summary>
        /// <returns></returns>
        public int Open()
        {
            // ■Mod by 20160622
            // インスタンスを呼んだスレッドのInvokeが必要か調べる
            if (this.InvokeRequired)
            {
                //必要な場合はInvokeメソッドを呼ぶ
                return (int)this.Invoke(new Func<int>(Open));
            }


            // Logged before the already-open check, so every call leaves a trace line, including
            // rejected ones.
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Open()");
            // A non-zero handle means an earlier Open succeeded and Close has not run since.
            // Returning here keeps the timer handlers from being attached twice.
            if (evHandle != System.IntPtr.Zero)
            {
                return setEventError(ErrorType.AlreadyOpened, "");
            }

            // A missing native library is reported as DllNotFound instead of being thrown.
            // evHandle stays zero, so Open can be called again later.
            try
            {
                evHandle = Library.EVAPI_Init();
            }
            catch (DllNotFoundException)
            {
                return setEventError(ErrorType.DllNotFound, "");
            }

            // Init can also fail by returning a zero handle. Nothing has been created yet, so
            // there is nothing to clean up before reporting.
            if (evHandle == System.IntPtr.Zero)
            {
                return setEventError(ErrorType.APIError, "[EVAPI_Init]");
            }

            /* Set time out (Optional) */
            Library.EVAPI_SetTimeout(
                evHandle,
                (uint)HttpTimeout
            );
            /* Set report callback */
            if (Library.EVAPI_SetCallback(evHandle, callback_delegate) < 0)
            {
                // From here on a handle exists, so each failure path calls Close before reporting.
                // Close's own return value is discarded; the caller gets the setEventError result.
                Close();
                return setEventError(ErrorType.APIError, "[EVAPI_SetCallback]");
            }

            /* Open stream */
            if (Library.EVAPI_Open(
                evHandle,
                IPAddr,
                Port) != 0)
            {
                // EVAPI_Open fails on any non-zero result, while SetCallback and Login fail on a
                // negative one, so each check follows its own call's convention.
                Close();
                return setEventError(ErrorType.OpenError, "[" + IPAddr.ToString() + ":" + Port.ToString() + "]");
            }

            /* login (Optional) */
            loginFlag = false;
            // loginFlag was cleared just before this call. A negative result fails at once, and a
            // non-negative result still needs the check below.
            if (Library.EVAPI_Login(
                evHandle,
                UserName,
                Password) < 0)
            {
                Close();
                return setEventError(ErrorType.LoginFailed, "[" + UserName.ToString() + "]");
            }
            // Success also needs loginFlag to be true by the time EVAPI_Login returns. It is set
            // outside this method, so a non-rejecting call that never sets it still fails.
            if (loginFlag == false)
            {
                Close();
                return setEventError(ErrorType.LoginFailed, "[" + UserName.ToString() + "]");
            }

            // The handler delegates are kept in fields so Close can remove exactly these instances
            // and can tell from a null field that nothing was attached. That matters when Close
            // runs from a failed Open, before this point.
            TimerServerConnectionCheckTick = TimerEventServerConnectionCheck;
            TimerServerConnectionCheck.Tick += TimerServerConnectionCheckTick;

            // TimerSetFrame gets its handler here but is not started. Only
            // TimerServerConnectionCheck and TimerSelect are started in Open.
            TimerSetFrameElapsed = TimerEventSetFrame;
            TimerSetFrame.Elapsed += TimerSetFrameElapsed;

            TimerSelectElapsed = TimerEventSelect;
            TimerSelect.Elapsed += TimerSelectElapsed;

            // TimerAutoLowRateMode is subscribed here but not started.
            TimerAutoLowRateModeElapsed = TimerEventAutoLowRateMode;
            TimerAutoLowRateMode.Elapsed += TimerAutoLowRateModeElapsed;

            // The connection-check timer raises Tick rather than Elapsed, and it starts at once
            // with the class constant interval.
            TimerServerConnectionCheck.Interval = UserEvAPI.CONNECTIONCHECK_TIMERINTERVAL;
            TimerServerConnectionCheck.Start();

            // SynchronizingObject makes these two timers raise Elapsed on this control's UI
            // thread, the same thread the properties marshal to. It is set before TimerSelect
            // starts.
            TimerSelect.SynchronizingObject = this;
            TimerSetFrame.SynchronizingObject = this;

            // With a 10 ms interval, TimerSelect raises Elapsed roughly every 10 ms while running.
            TimerSelect.Interval = 10;
            TimerSelect.Start();

            // Each successful Open resets Direction to 0 and Speed to 1; Close does not change
            // them.
            Direction = 0;
            Speed = 1;

            // Zero means success. Every failure path returns the setEventError result instead.
            return 0;
        }

        /// <summary>
        /// サーバー接続を終了
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            // ■Mod by 20160622
            // インスタンスを呼んだスレッドのInvokeが必要か調べる
            if (this.InvokeRequired)
            {
                //必要な場合はInvokeメソッドを呼ぶ
                return (int)this.Invoke(new Func<int>(Close));
            }


            // Logged for every call, including the not-open case below.
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.Close()");
            // Calling Close before Open, or twice, reports NotOpenedYet and changes nothing.
            if (evHandle == System.IntPtr.Zero)
            {
                return setEventError(ErrorType.NotOpenedYet, "[Close]");
            }

            // The timers are stopped first, then their handlers are detached, and only then is the
            // native handle closed. They no longer fire on their intervals while the handle is
            // torn down.
            TimerServerConnectionCheck.Stop();
            TimerSingleClick.Stop();

            TimerSetFrame.Stop();
            TimerSelect.Stop();
            TimerAutoLowRateMode.Stop();
            // Cleared together with TimerSetFrame.Stop, so the flag matches the stopped timer.
            SetFrameTimerRunning = false;

            // A null field means Open never reached the subscription step, as on its failure
            // paths. Each field is nulled after removal so the next Open creates and attaches a
            // fresh delegate.
            if (TimerServerConnectionCheckTick != null)
            {
                TimerServerConnectionCheck.Tick -= TimerServerConnectionCheckTick;
                TimerServerConnectionCheckTick = null;
            }
            if (TimerSetFrameElapsed != null)
            {
                TimerSetFrame.Elapsed -= TimerSetFrameElapsed;
                TimerSetFrameElapsed = null;
            }
            if (TimerSelectElapsed != null)
            {
                TimerSelect.Elapsed -= TimerSelectElapsed;
                TimerSelectElapsed = null;
            }
            if (TimerAutoLowRateModeElapsed != null)
            {
                TimerAutoLowRateMode.Elapsed -= TimerAutoLowRateModeElapsed;
                TimerAutoLowRateModeElapsed = null;
            }

            // EVAPI_Close runs before EVAPI_Cleanup on the same handle.
            Library.EVAPI_Close(evHandle);

            if (evHandle != System.IntPtr.Zero)
            {
                Library.EVAPI_Cleanup(evHandle);
                // Zeroing the handle is what IsOpened and Open test, so after this the control
                // reports closed and can be opened again.
                evHandle = System.IntPtr.Zero;
            }

            // Buffered payloads and metadata are emptied, not replaced. The null checks let Close
            // run before these collections exist.
            if (StoredPayload != null)
            {
                StoredPayload.Clear();
            }
            if (StoredAudioPayload != null)
            {
                StoredAudioPayload.Clear();
            }
            if (metaDataList != null)
            {
                metaDataList.Clear();
            }

            // FreeHGlobal is valid only for memory from Marshal.AllocHGlobal. The pointer is
            // zeroed so this branch skips it on a later Close.
            if (BitmapBuffer != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(BitmapBuffer);
                BitmapBuffer = System.IntPtr.Zero;
            }

            // The state change comes after the native handle and buffers are released.
            myStateChange(StateType.NO_OPERATION);
            EventTargetCameraID.Clear();

            // Each monitor window gets back its saved window procedure through SetWindowLong with
            // GWL_WNDPROC. Once the list is cleared, the display getters return their stored
            // fallback fields.
            if (0 < MonitorInfoList.Count)
            {
                for (int i = 0; i < MonitorInfoList.Count; i++)
                {
                    UA.SetWindowLong(MonitorInfoList[i].BaseInfo.WindowHandle, GWL_WNDPROC, MonitorInfoList[i].OriginalWndPorc);
                }
                MonitorInfoList.Clear();
            }

            // AudioOut may be null if audio output was never created; otherwise it is stopped
            // after the connection is gone.
            if (AudioOut != null)
            {
                AudioOut.StopAudio();
            }

            // CancelSearchID is reset to 0 as the last step before reporting success.
            CancelSearchID = 0;
            return 0;
        }

        /// <summary>
        /// サーバー接続状態を取得
        /// </summary>
        /// <returns></returns>
        public bool IsOpened()
        {
            // ■Mod by 20160622
            // インスタンスを呼んだスレッドのInvokeが必要か調べる
            if (this.InvokeRequired)
            {
                //必要な場合はInvokeメソッドを呼ぶ
                return (bool)this.Invoke(new Func<bool>(IsOpened));
            }


            // Logs every call, so frequent polling adds a trace line each time.
            Trace.WriteLine("CALRIVEX.Lib.EvApi.UserEvAPI.IsOpened()");
            // Reports only whether a native handle is held, not whether the server is reachable.
            // It becomes true once EVAPI_Init returns a non-zero handle inside Open, and false
            // when Close zeroes the handle.
            if (evHandle == System.IntPtr.Zero)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #endregion
    }
}
