namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Alarm settings for a video alarm. The constructor allocates the arrays; Copy clones them so
    /// a copy shares no array with its source.
    /// </summary>
    public class AlarmSetHD600Video:AlarmSet
    {
        protected byte m_almRecChannel;			    //接続カメラ
        protected ushort[] m_almPresetArry;			    // (RecProperties.MaxValues.AlmPreset)	        //アラーム時のプリセット
        protected byte[] m_almRecMonitorActionArry;		// (RecProperties.MaxValues.MonitorAction)		//アラーム時の出力端子別アクション
        protected byte[] m_almRecOnOffArry;			// (RecProperties.MaxValues.MonitorAction)		//アラーム前記録時間、アラーム後記録時間

        public AlarmSetHD600Video()
        {
            // カメラ別（プリセット、記録カメラ）とモニタ別（動作）の配列
            m_almPresetArry = new ushort[(int)RecPropertiesHd600.MaxValues.RegCamera];
            m_almRecMonitorActionArry = new byte[(int)RecPropertiesHd600.MaxValues.MonitorAction];
            m_almRecOnOffArry = new byte[(int)RecPropertiesHd600.MaxValues.RegCamera];
        }

        public byte[] MonitorActions
        {
            get
            {
                return m_almRecMonitorActionArry;
            }
        }

        /// <summary>
        /// 接続カメラ
        /// </summary>
        public byte RecChannel
        {
            get
            {
                return m_almRecChannel;
            }
            set
            {
                m_almRecChannel = value;
            }
        }

        /// <summary>
        /// アラーム前記録時間、アラーム後記録時間
        /// </summary>
        public byte[] RecOnOff
        {
            get
            {
                return m_almRecOnOffArry;
            }
        }


        /// <summary>
        /// アラーム時のプリセット
        /// </summary>
        public ushort[] Preset
        {
            get
            {
                return m_almPresetArry;
            }
        }

        /// <summary>
        /// Clones each array rather than copying the reference, so edits to the copy do not reach
        /// the source. Fields of the AlarmSet base are not copied here.
        /// </summary>
        public AlarmSetHD600Video Copy()
        {
            AlarmSetHD600Video t = new AlarmSetHD600Video();

            t.m_almRecChannel = m_almRecChannel;			    //接続カメラ
            t.m_almPresetArry = (ushort[])this.m_almPresetArry.Clone();			// (RecProperties.MaxValues.AlmPreset)	        //アラーム時のプリセット
            t.m_almRecMonitorActionArry = (byte[])this.m_almRecMonitorActionArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム時の出力端子別アクション
            t.m_almRecOnOffArry = (byte[])this.m_almRecOnOffArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム前記録時間、アラーム後記録時間
     
            return t;
        }
    }
}
