/*
 * Adds an error mail byte to TimeTable. op_Assign copies the ten base fields through TimeTable's
 * version, then this one, eleven in all.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class TimeTableErrMail : TimeTable
    {

        /// <summary>
        /// エラーﾒｰﾙ送信
        /// </summary>
        protected byte m_ttblErrMailSend;

        /// <summary>
        /// エラーﾒｰﾙ送信を設定／取得します。
        /// </summary>
        public byte ErrMail
        {
            get { return m_ttblErrMailSend; }
            set { m_ttblErrMailSend = value; }
        }


        public void op_Assign(TimeTableErrMail timeTblErrMail)
        {
            // Checked here too, so the exception names this parameter.
            if (timeTblErrMail == null) throw new ArgumentNullException("timeTblErrMail");
            
            base.op_Assign(timeTblErrMail);
            m_ttblErrMailSend = timeTblErrMail.m_ttblErrMailSend;
        }


    }

}
