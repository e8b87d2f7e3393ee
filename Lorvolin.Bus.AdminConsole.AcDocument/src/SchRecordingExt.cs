/*
 * Adds resolution, record quality and line-speed bytes to SchRecording, and an op_Assign overload
 * that copies the seven base fields and then these three.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingExt : SchRecording
    {
        
        /// <summary>
        /// 解像度
        /// </summary>
        protected byte m_schcamResolve;

        /// <summary>
        /// 記録画質
        /// </summary>
        protected byte m_schcamRecQuality;

        /// <summary>
        /// 装置−カメラ間回線速度
        /// </summary>
        protected byte m_schcamNetBitRate;


        /// <summary>
        /// 解像度を設定／取得します。
        /// </summary>
        public byte Resolve {
            get { return m_schcamResolve; }
            set { m_schcamResolve= value; }
        }

        /// <summary>
        /// 記録画質を設定／取得します。
        /// </summary>
        public byte RecQuality {
            get { return m_schcamRecQuality; }
            set { m_schcamRecQuality= value; }
        }

        /// <summary>
        /// 装置−カメラ間回線速度を設定／取得します。
        /// </summary>
        public byte NetBitRate {
            get { return m_schcamNetBitRate; }
            set { m_schcamNetBitRate= value; }
        }


        public void op_Assign(SchRecordingExt schRecExt)
        {
            // Checked here as well, so a null argument is reported under this parameter's name
            // rather than the base method's.
            if (schRecExt == null) throw new ArgumentNullException("schRecExt");

            // Only the SchRecording overload is reachable from here, so the base fields are copied
            // first and the three below follow.
            base.op_Assign(schRecExt);
            m_schcamResolve = schRecExt.m_schcamResolve;
            m_schcamRecQuality = schRecExt.m_schcamRecQuality;
            m_schcamNetBitRate = schRecExt.m_schcamNetBitRate;
        }
    }

}
