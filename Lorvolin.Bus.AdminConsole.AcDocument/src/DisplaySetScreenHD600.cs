/*
 * Holds an OnOFF byte and a DisplayCamera byte array. Copy returns a new instance with the same
 * byte and a clone of the array.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // HD600v
    // Display
    public class DisplaySetScreenHD600
    {
        protected byte m_OnOFF;                  
        protected byte[] m_DisplayCamera;     

        public byte OnOFF
        {
            get { return m_OnOFF; }
            set { m_OnOFF = value; }
        }

        public byte[] DisplayCamera
        {
            get { return m_DisplayCamera; }
            set { m_DisplayCamera = value; }
        }

        public DisplaySetScreenHD600()
        {
            m_OnOFF = 0;
            // Starts with 16 zeroed entries, but the setter accepts an array of any length.
            m_DisplayCamera = new byte[16];
        }

        /// <summary>
        /// 値型のコピーを行う
        /// </summary>
        /// <returns>コピーを行ったクラスのインスタンス</returns>
        public DisplaySetScreenHD600 Copy()
        {
            DisplaySetScreenHD600 objTemp = new DisplaySetScreenHD600();

            objTemp.m_OnOFF = this.m_OnOFF;
            // The clone keeps the source's length, so a copy has 16 entries only if the source has
            // 16.
            objTemp.m_DisplayCamera = (byte[])this.m_DisplayCamera.Clone();

            return objTemp;
        }

    }
}
