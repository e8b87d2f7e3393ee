/*
 * Holds a camera's recording rates as ushort and its event pre and post times as byte, in a
 * mutable record; op_Assign copies every field from another instance into this one. Derived
 * classes add fields and their own op_Assign overloads that call this one first, so it forms the
 * base of a copy chain.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 記録レート設定テーブル
    /// </summary>
    public class SchRecording
    {

        /// <summary>
        /// ライブ画像記録レート
        /// </summary>
        protected ushort m_schcamLiveRate;

        /// <summary>
        /// 手動時記録レート
        /// </summary>
        protected ushort m_schcamManualRate;

        /// <summary>
        /// ｽｹｼﾞｭｰﾙ時記録レート
        /// </summary>
        protected ushort m_schcamScheduleRate;

        /// <summary>
        /// ｲﾍﾞﾝﾄ前記録レート
        /// </summary>
        protected ushort m_schcamEventPreRate;

        /// <summary>
        /// ｲﾍﾞﾝﾄ前記録時間
        /// </summary>
        protected byte m_schcamEventPreTime;

        /// <summary>
        /// ｲﾍﾞﾝﾄ後記録レート
        /// </summary>
        protected ushort m_schcamEventPostRate;

        /// <summary>
        /// ｲﾍﾞﾝﾄ後記録時間
        /// </summary>
        protected byte m_schcamEventPostTime;

        /// <summary>
        /// ライブ画像記録レートを設定／取得します。
        /// </summary>
        public ushort LiveRate
        {
            get { return m_schcamLiveRate; }
            set { m_schcamLiveRate = value; }
        }

        /// <summary>
        /// 手動時記録レートを設定／取得します。
        /// </summary>
        public ushort ManualRate
        {
            get { return m_schcamManualRate; }
            set { m_schcamManualRate = value; }
        }

        /// <summary>
        /// ｽｹｼﾞｭｰﾙ時記録レートを設定／取得します。
        /// </summary>
        public ushort ScheduleRate
        {
            get { return m_schcamScheduleRate; }
            set { m_schcamScheduleRate = value; }
        }

        /// <summary>
        /// ｲﾍﾞﾝﾄ前記録レートを設定／取得します。
        /// </summary>
        public ushort EventPreRate
        {
            get { return m_schcamEventPreRate; }
            set { m_schcamEventPreRate = value; }
        }

        /// <summary>
        /// ｲﾍﾞﾝﾄ前記録時間を設定／取得します。
        /// </summary>
        public byte EventPreTime
        {
            get { return m_schcamEventPreTime; }
            set { m_schcamEventPreTime = value; }
        }

        /// <summary>
        /// ｲﾍﾞﾝﾄ後記録レートを設定／取得します。
        /// </summary>
        public ushort EventPostRate
        {
            get { return m_schcamEventPostRate; }
            set { m_schcamEventPostRate = value; }
        }

        /// <summary>
        /// ｲﾍﾞﾝﾄ後記録時間を設定／取得します。
        /// </summary>
        public byte EventPostTime
        {
            get { return m_schcamEventPostTime; }
            set { m_schcamEventPostTime = value; }
        }


        /// <summary>
        /// This is an ordinary method, not virtual, so the overload chosen depends on compile-time
        /// types. Given a SchRecordingExt4 target and a source typed as SchRecording, only this
        /// overload applies: just these seven fields are copied and the derived fields are left
        /// unchanged.
        /// </summary>
        public void op_Assign( SchRecording schRec )
        {
            // Throwing before any copy leaves this instance untouched on null.
            if (schRec == null) throw new ArgumentNullException("schRec");

            // Protected fields of another instance of the same class are readable here, so no
            // property is involved. Passing this instance itself leaves every value unchanged.
            m_schcamLiveRate = schRec.m_schcamLiveRate;
            m_schcamManualRate = schRec.m_schcamManualRate;
            m_schcamScheduleRate = schRec.m_schcamScheduleRate;
            m_schcamEventPreRate = schRec.m_schcamEventPreRate;
            m_schcamEventPreTime = schRec.m_schcamEventPreTime;
            m_schcamEventPostRate = schRec.m_schcamEventPostRate;
            m_schcamEventPostTime = schRec.m_schcamEventPostTime;
        }
    }
}
