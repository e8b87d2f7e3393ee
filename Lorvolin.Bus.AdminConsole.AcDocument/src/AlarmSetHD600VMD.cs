/*
 * Holds VMD area settings on top of the inherited alarm settings: a Detect value, a VmdAreaAll
 * value, one sensitivity byte per area and an array of area rectangles. Copy builds a new
 * instance, copies the inherited fields and these ones, and clones each array so that edits to the
 * copy's arrays leave the original's arrays untouched.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    //HD600v
    //Alarm Setting
    public class AlarmSetHD600VMD : AlarmSetHD600Site
    {
        protected byte m_Detect;

        protected byte m_VmdAreaAll;

        protected byte[] m_VmdAreaSensitivity;
        /// <summary>
        /// The constructor leaves this array null until a caller sets it, unlike the sensitivity
        /// array.
        /// </summary>
        protected System.Drawing.Rectangle[] m_VmdArea;

        public AlarmSetHD600VMD()
        {
            // Allocates one sensitivity byte for each area, sized by the VmdArea maximum, so it
            // starts with every entry at zero.
            m_VmdAreaSensitivity = new byte[(int)RecPropertiesHd600.MaxValues.VmdArea];
        }

        public byte Detect
        {
            get { return m_Detect; }
            set { m_Detect = value; }
        }

        public byte VmdAreaAll
        {
            get { return m_VmdAreaAll; }
            set { m_VmdAreaAll = value; }
        }

        public byte[] VmdAreaSensitivity
        {
            get { return m_VmdAreaSensitivity; }
            set { m_VmdAreaSensitivity = value; }
        }

        public System.Drawing.Rectangle[] VmdArea
        {
            get { return m_VmdArea; }
            set { m_VmdArea = value; }
        }

        public AlarmSetHD600VMD Copy()
        {
            AlarmSetHD600VMD objTemp = new AlarmSetHD600VMD();

            objTemp.m_almRecChannel = this.m_almRecChannel;
            objTemp.m_almPresetArry = (ushort[])this.m_almPresetArry.Clone();
            objTemp.m_almOutTrm = this.m_almOutTrm;
            objTemp.m_almRecMonitorActionArry = (byte[])this.m_almRecMonitorActionArry.Clone();
            objTemp.m_almRecOnOffArry = (byte[])this.m_almRecOnOffArry.Clone();
            objTemp.m_Detect = this.m_Detect;
            objTemp.m_VmdAreaAll = this.m_VmdAreaAll;
            objTemp.m_VmdAreaSensitivity = (byte[])this.m_VmdAreaSensitivity.Clone();
            // The null check is needed because the constructor never allocates this array.
            objTemp.m_VmdArea = this.m_VmdArea == null ? null : (System.Drawing.Rectangle[])this.m_VmdArea.Clone();

            return objTemp;
        }

    }
}
