/*
 * Adds a second byte, m_almRecTerminalSetup, exposed as TerminalSetup, on top of the site alarm
 * settings. Its Copy repeats each field copy done by AlarmSetHD600Site.Copy and adds this byte,
 * cloning arrays so that no array is shared.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class AlarmSetHD600TrmCmd : AlarmSetHD600Site
    {
        protected byte m_almRecTerminalSetup;		        //シーケンシャル

        public byte TerminalSetup
        {
            get
            {
                return m_almRecTerminalSetup;
            }
            set
            {
                m_almRecTerminalSetup = value;
            }
        }
        /// <summary>
        /// Hides AlarmSetHD600Site.Copy with new, so a call through a parent-typed reference
        /// returns a parent instance without TerminalSetup.
        /// </summary>
        public new AlarmSetHD600TrmCmd Copy()
        {
            AlarmSetHD600TrmCmd t = new AlarmSetHD600TrmCmd();

            t.m_almRecChannel = m_almRecChannel;			    //接続カメラ
            t.m_almPresetArry = (ushort[])this.m_almPresetArry.Clone();			    //アラーム時のプリセット
            t.m_almOutTrm = m_almOutTrm;						//出力モニタ記録、出力モニタ記録
            t.m_almRecTerminalSetup = m_almRecTerminalSetup;		        //端末コマンド
            t.m_almRecMonitorActionArry = (byte[])m_almRecMonitorActionArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム時の出力端子別アクション
            t.m_almRecOnOffArry = (byte[])m_almRecOnOffArry.Clone();			// (RecProperties.MaxValues.MonitorAction)		//アラーム前記録時間、アラーム後記録時間

            return t;
        }
    }
}
