/*
 * Extends NwCamera with status bytes, a model name and a MAC address buffer whose length is fixed
 * when the object is built. Most properties pass values straight through. The MAC address setter
 * instead copies into the existing buffer, so the buffer's size never changes after construction.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class NwCameraNv3 : NwCamera
    {
        protected byte              m_bFindResult;
        protected byte              m_bStatus;
        protected byte              m_bChkBox;
        protected byte              m_RegAdmSts;
        protected string            m_strModelName;
        protected byte[]            m_arrCamMACAdr;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="macAddrLength">MACアドレスのバイト数</param>
        public NwCameraNv3(int macAddrLength)
        {
            // Starts as an empty string rather than null, so ModelName can be read before it is
            // assigned. The setter itself still accepts null.
            m_strModelName = string.Empty;
            // The buffer is sized once here. A macAddrLength of 0 gives an empty array, and a
            // negative length throws OverflowException.
            m_arrCamMACAdr = new byte[macAddrLength];
        }

        public byte FindResult
        {
            get
            {
                return m_bFindResult;
            }
            set
            {
                m_bFindResult = value;
            }
        }

        public byte Status
        {
            get
            {
                return m_bStatus;
            }
            set
            {
                m_bStatus = value;
            }
        }

        public byte ChkBox
        {
            get
            {
                return m_bChkBox;
            }
            set
            {
                m_bChkBox = value;
            }
        }

        public byte RegAdmSts
        {
            get
            {
                return m_RegAdmSts;
            }
            set
            {
                m_RegAdmSts = value;
            }
        }

        public string ModelName
        {
            get
            {
                return m_strModelName;
            }
            set
            {
                m_strModelName = value;
            }
        }

        public byte[] CamMACAdr
        {
            get
            {
                // Returns the internal array itself, so any bytes the caller changes in it change
                // this object too.
                return m_arrCamMACAdr;
            }
            set
            {
                // Copies exactly the buffer's length. Extra bytes in value are ignored. A shorter
                // value throws IndexOutOfRangeException after the earlier bytes are already
                // written. Unless the buffer is empty, a null value throws NullReferenceException.
                for (int i = 0; i < m_arrCamMACAdr.GetLength(0); ++i)
                {
                    m_arrCamMACAdr[i] = value[i];
                }
            }
        }
    }
}
