/*
 * Adds an SD card rate to SchRecordingExt. Its op_Assign runs the SchRecordingExt copy of ten
 * fields, then copies this one.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingExt2 : SchRecordingExt
    {
        
        /// <summary>
        /// SDメモリカードへの記録レート
        /// </summary>
        protected ushort m_schcamSDRate;

        /// <summary>
        /// SDメモリカードへの記録レート
        /// </summary>
        public ushort SDMemRate
        {
            get { return m_schcamSDRate; }
            set { m_schcamSDRate = value; }
        }


        public void op_Assign(SchRecordingExt2 schRecExt2)
        {
            if (schRecExt2 == null) throw new ArgumentNullException("schRecExt2");

            // Reaches SchRecordingExt's overload, which in turn runs the SchRecording copy, so
            // eleven fields end up copied.
            base.op_Assign(schRecExt2);
            m_schcamSDRate = schRecExt2.m_schcamSDRate;
        }
    }

}
