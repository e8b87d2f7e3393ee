/*
 * Extends the video alarm settings with one byte, m_almOutTrm, read and written through OutTrm.
 * Its Copy builds a new instance and copies this byte and the inherited fields, cloning each array
 * so that the copy and its source can be edited independently.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class AlarmSetHD600Site : AlarmSetHD600Video
    {
        protected byte m_almOutTrm;						//出力モニタ記録、出力モニタ記録
        /// <summary>
        /// (RecProperties.RecAlmOutTrmNv2)
        /// </summary>
        public byte OutTrm
        {
            get
            {
                return m_almOutTrm;
            }
            set
            {
                m_almOutTrm = value;
            }
        }

        public AlarmSetHD600Site()
        {

        }
        /// <summary>
        /// Declared with new, so it hides AlarmSetHD600Video.Copy. A call through a variable typed
        /// as the base class runs the base Copy instead, and the result is an AlarmSetHD600Video
        /// without m_almOutTrm.
        /// </summary>
        public new AlarmSetHD600Site Copy()
        {
            AlarmSetHD600Site t = new AlarmSetHD600Site();

            t.m_almRecChannel = m_almRecChannel;			    //接続カメラ
            t.m_almPresetArry = (ushort[])this.m_almPresetArry.Clone();			    //アラーム時のプリセット
            t.m_almOutTrm = m_almOutTrm;						//出力モニタ記録、出力モニタ記録
            t.m_almRecMonitorActionArry = (byte[])m_almRecMonitorActionArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム時の出力端子別アクション
            t.m_almRecOnOffArry = (byte[])m_almRecOnOffArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム前記録時間、アラーム後記録時間

            return t;
        }
    }
}
