/*
 * Extends LevelPermitItem with four byte-valued levels, each exposed through a property that
 * stores and returns the value unchanged.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class Nv3LevelPermitItem : LevelPermitItem
    {
        /// <summary>
        /// All four levels are set explicitly to 0, so a new item reports 0 for each until a
        /// property is assigned. Setters do no range checking beyond the byte limits of 0 to 255.
        /// </summary>
        protected byte      m_bLevelLiveCtrl = 0;
        protected byte      m_bLevelPlaySrch = 0;
        protected byte      m_bLevelCopy = 0;
        protected byte      m_bLevelErrorReset = 0;

        public byte LiveCtrl
        {
            get
            {
                return m_bLevelLiveCtrl;
            }
            set
            {
                m_bLevelLiveCtrl = value;
            }
        }

        public byte PlaySrch
        {
            get
            {
                return m_bLevelPlaySrch;
            }
            set
            {
                m_bLevelPlaySrch = value;
            }
        }

        public byte Copy
        {
            get
            {
                return m_bLevelCopy;
            }
            set
            {
                m_bLevelCopy = value;
            }
        }

        public byte ErrorReset
        {
            get
            {
                return m_bLevelErrorReset;
            }
            set
            {
                m_bLevelErrorReset = value;
            }
        }
    }

}
