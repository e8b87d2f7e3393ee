/*
 * Adds an event mode byte to TimeTable. It is a sibling of TimeTableErrMail rather than part of
 * its chain, so neither class carries the other's field.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class TimeTableEvt : TimeTable
    {

        /// <summary>
        /// ｲﾍﾞﾝﾄ時設定
        /// </summary>
        protected byte m_ttblEvent;

        /// <summary>
        /// ｲﾍﾞﾝﾄ時設定を設定／取得します。
        /// </summary>
        public byte EventMode
        {
            get { return m_ttblEvent; }
            set { m_ttblEvent = value; }
        }


        public void op_Assign(TimeTableEvt timeTblEvt)
        {
            if (timeTblEvt == null) throw new ArgumentNullException("timeTblEvt");

            // Base copy first, then the event mode, eleven fields in all.
            base.op_Assign(timeTblEvt);
            m_ttblEvent = timeTblEvt.m_ttblEvent;
        }

    }

}
