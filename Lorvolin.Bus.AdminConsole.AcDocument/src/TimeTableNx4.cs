/*
 * Extends the inherited time table with two byte flags, schedule and event, that are held and
 * exposed as plain properties. op_Assign copies every field it lists, both the inherited ones and
 * these two flags, from another instance into this one.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// TimeTableNx4の概要の説明です。
	/// 		Nx4時刻配置クラス
	/// </summary>
	public class TimeTableNx4 : TimeTableNv3
	{
		#region メンバ変数
		protected byte m_bSchedule;		// スケジュール設定
		protected byte m_bEvent;		// イベント設定
        #endregion
		/// <summary>
		/// Schedule
		///		スケジュール設定プロパティ（0=OFF
		///						1=ON）
		/// </summary>
		public byte Schedule
		{
			get { return m_bSchedule; }
			set { m_bSchedule = value; }
		}
		/// <summary>
		/// Event
		///		イベント設定プロパティ（0=OFF
		///						1=ON）
		/// </summary>
		public byte Event
		{
			get { return m_bEvent; }
			set { m_bEvent = value; }
		}

		/// <summary>
		/// 代入演算子
		/// Nxで追加した時刻配置のメンバもコピーする。
		/// </summary>
		/// <param name="timeTbl">元データ</param>
		public void op_Assign(TimeTableNx4 timeTbl)
        {
            // A null source throws before any field is assigned, so the target keeps its previous
            // values.
            if (null == timeTbl)
            {
                throw new ArgumentNullException("timeTblNx4");
            }

            # region 時刻配置メンバのコピー
            // Each field is assigned directly from the source's protected member, which is allowed
            // because the source has the same type.
            m_ttblStartHour     =  timeTbl.m_ttblStartHour;
            m_ttblStartMinute   =  timeTbl.m_ttblStartMinute;
            m_ttblStopHour      =  timeTbl.m_ttblStopHour;
            m_ttblStopMinute    =  timeTbl.m_ttblStopMinute;
            m_ttblScheduleRecMode = timeTbl.m_ttblScheduleRecMode;

            m_ttblFtpIntSend    =  timeTbl.m_ttblFtpIntSend;
            m_ttblFtpAlmSend    =  timeTbl.m_ttblFtpAlmSend;
            m_ttblAlmPopup      =  timeTbl.m_ttblAlmPopup;
            m_ttblPANPSend      =  timeTbl.m_ttblPANPSend;
            m_ttblAlmMailSend   =  timeTbl.m_ttblAlmMailSend;
            m_bDiskSave         =  timeTbl.m_bDiskSave;
            // A field added to this class stays unchanged by op_Assign unless it is also assigned
            // here.
            m_bSchedule         =  timeTbl.m_bSchedule;
            m_bEvent            =  timeTbl.m_bEvent;
            # endregion
		}
		
	}
}
