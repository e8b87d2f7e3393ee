/*
 * Stores one time band of a schedule: start and stop hour and minute, a recording mode byte, and
 * byte switches for FTP sends, alarm popup, a send flag and alarm mail. op_Assign copies all ten
 * fields from another table into this one. TimeTableErrMail and TimeTableEvt extend it with one
 * more field each and their own op_Assign, which calls this one first.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 時間帯別設定テーブル
    /// </summary>
    public class TimeTable
    {

        /// <summary>
        /// 開始時刻（時）
        /// </summary>
        protected byte m_ttblStartHour;

        /// <summary>
        /// 開始時刻（分）
        /// </summary>
        protected byte m_ttblStartMinute;

        /// <summary>
        /// 終了時刻（時）
        /// </summary>
        protected byte m_ttblStopHour;

        /// <summary>
        /// 終了時刻（分）
        /// </summary>
        protected byte m_ttblStopMinute;

        /// <summary>
        /// 録画モード
        /// </summary>
        protected byte m_ttblScheduleRecMode;

        /// <summary>
        /// 定期FTP送信(ｶﾒﾗﾌﾘｰ）
        /// </summary>
        protected byte m_ttblFtpIntSend;

        /// <summary>
        /// FTP送信
        /// </summary>
        protected byte m_ttblFtpAlmSend;

        /// <summary>
        /// 警報ﾎﾟｯﾌﾟｱｯﾌﾟ表示
        /// </summary>
        protected byte m_ttblAlmPopup;

        /// <summary>
        /// INPS送信
        /// </summary>
        protected byte m_ttblPANPSend;

        /// <summary>
        /// 警報ﾒｰﾙ送信
        /// </summary>
        protected byte m_ttblAlmMailSend;

        /// <summary>
        /// 開始時刻（時）を設定／取得します。
        /// </summary>
        public byte StartHour
        {
            // Hours and minutes are separate bytes stored as given. Nothing here keeps them within
            // 0–23 or 0–59 or checks that the stop time follows the start, so a band such as 22:00
            // to 06:00 is held exactly as set.
            get { return m_ttblStartHour; }
            set { m_ttblStartHour = value; }
        }

        /// <summary>
        /// 開始時刻（分）を設定／取得します。
        /// </summary>
        public byte StartMin
        {
            get { return m_ttblStartMinute; }
            set { m_ttblStartMinute = value; }
        }

        /// <summary>
        /// 終了時刻（時）を設定／取得します。
        /// </summary>
        public byte StopHour
        {
            get { return m_ttblStopHour; }
            set { m_ttblStopHour = value; }
        }

        /// <summary>
        /// 終了時刻（分）を設定／取得します。
        /// </summary>
        public byte StopMin
        {
            get { return m_ttblStopMinute; }
            set { m_ttblStopMinute = value; }
        }

        /// <summary>
        /// 録画モードを設定／取得します。
        /// </summary>
        public byte ScheduleMode
        {
            get { return m_ttblScheduleRecMode; }
            set { m_ttblScheduleRecMode = value; }
        }

        /// <summary>
        /// 定期FTP送信(ｶﾒﾗﾌﾘｰ）を設定／取得します。
        /// </summary>
        public byte FtpIntSend
        {
            get { return m_ttblFtpIntSend; }
            set { m_ttblFtpIntSend = value; }
        }

        /// <summary>
        /// FTP送信を設定／取得します。
        /// </summary>
        public byte FtpAlmSend
        {
            get { return m_ttblFtpAlmSend; }
            set { m_ttblFtpAlmSend = value; }
        }

        /// <summary>
        /// 警報ﾎﾟｯﾌﾟｱｯﾌﾟ表示を設定／取得します。
        /// </summary>
        public byte AlmPopup
        {
            get { return m_ttblAlmPopup; }
            set { m_ttblAlmPopup = value; }
        }

        /// <summary>
        /// INPS送信を設定／取得します。
        /// </summary>
        public byte PANPSend
        {
            get { return m_ttblPANPSend; }
            set { m_ttblPANPSend = value; }
        }

        /// <summary>
        /// 警報ﾒｰﾙ送信を設定／取得します。
        /// </summary>
        public byte AlmMail
        {
            get { return m_ttblAlmMailSend; }
            set { m_ttblAlmMailSend = value; }
        }


        /// <summary>
        /// Not virtual: with a source typed as TimeTable this overload runs even for derived
        /// objects, copying the ten fields here and leaving ErrMail or EventMode on the target
        /// unchanged.
        /// </summary>
        public void op_Assign(TimeTable timeTbl)
        {
            // Throws before copying, so a null source never leaves the table half updated.
            if (timeTbl == null) throw new ArgumentNullException("timeTbl");

            // The source's protected fields are read directly rather than through its properties.
            // A field added to the class needs its own line here, or it is silently left out of
            // the copy.
            m_ttblStartHour = timeTbl.m_ttblStartHour;
            m_ttblStartMinute = timeTbl.m_ttblStartMinute;
            m_ttblStopHour = timeTbl.m_ttblStopHour;
            m_ttblStopMinute = timeTbl.m_ttblStopMinute;
            m_ttblScheduleRecMode = timeTbl.m_ttblScheduleRecMode;
            m_ttblFtpIntSend = timeTbl.m_ttblFtpIntSend;
            m_ttblFtpAlmSend = timeTbl.m_ttblFtpAlmSend;
            m_ttblAlmPopup = timeTbl.m_ttblAlmPopup;
            m_ttblPANPSend = timeTbl.m_ttblPANPSend;
            m_ttblAlmMailSend = timeTbl.m_ttblAlmMailSend;
        }
    }

}
