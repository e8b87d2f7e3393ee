/*
 * Holds one registered user's byte settings plus an array of CamPartition entries. The array
 * starts null until Init or the PartitionCam setter supplies one. Copy then gives a copy whose
 * array and entries are separate from the source's, so editing one user's partitions never changes
 * the other's.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 登録ユーザ
    /// </summary>
    public class RegistUser
    {

        /// <summary>
        /// ﾕｰｻﾞ登録
        /// </summary>
        protected byte m_regusrReg;

        /// <summary>
        /// ﾕｰｻﾞ資格
        /// </summary>
        protected byte m_regusrLevel;

        /// <summary>
        /// カメラ優先順
        /// </summary>
        protected byte m_regusrPriority;

        /// <summary>
        /// 立上り画像
        /// </summary>
        protected byte m_regusrStartMoni;

        /// <summary>
        /// 映像表示・操作指定情報
        /// </summary>
        protected CamPartition[] m_regusrCamPartition;

        /// <summary>
        /// ﾕｰｻﾞ登録を設定／取得します。
        /// </summary>
        public byte Regist
        {
            get { return m_regusrReg; }
            set { m_regusrReg = value; }
        }

        /// <summary>
        /// ﾕｰｻﾞ資格を設定／取得します。
        /// </summary>
        public byte Level
        {
            get { return m_regusrLevel; }
            set { m_regusrLevel = value; }
        }

        /// <summary>
        /// カメラ優先順を設定／取得します。
        /// </summary>
        public byte Priority
        {
            get { return m_regusrPriority; }
            set { m_regusrPriority = value; }
        }

        /// <summary>
        /// 立上り画像を設定／取得します。
        /// </summary>
        public byte StartMonitor
        {
            get { return m_regusrStartMoni; }
            set { m_regusrStartMoni = value; }
        }

        /// <summary>
        /// 映像表示・操作指定情報を設定／取得します。
        /// </summary>
        public CamPartition[] PartitionCam
        {
            get { return m_regusrCamPartition; }
            set { m_regusrCamPartition = value; }
        }
        /// <summary>
        /// Replaces any existing array with partitionLength new default CamPartition entries, so
        /// earlier entries are dropped. A length of 0 gives an empty array, and a negative length
        /// throws OverflowException before the field changes.
        /// </summary>
        public void Init(int partitionLength)
        {
            int index;
            CamPartition[] buf = new CamPartition[partitionLength];
            m_regusrCamPartition = buf;

            // Filling every slot matters because Copy calls Copy on each entry and would throw on
            // a null one.
            for (index = 0; m_regusrCamPartition.Length > index; index++)
            {
                m_regusrCamPartition[index] = new CamPartition();
            }
        }

        /// <summary>
        /// Returns a separate instance of the same type whose camera entries are copies too.
        /// </summary>
        public RegistUser Copy()
        {
            // MemberwiseClone keeps the runtime type, so a derived user copies its extra fields
            // too. It does share the array reference, which the next lines replace.
            RegistUser copy = (RegistUser)this.MemberwiseClone();
            // A null array stays null in the copy.
            if (null != m_regusrCamPartition)
            {
                copy.m_regusrCamPartition = new CamPartition[m_regusrCamPartition.Length];
                for (int index = 0; m_regusrCamPartition.Length > index; index++)
                {
                    copy.m_regusrCamPartition[index] = m_regusrCamPartition[index].Copy();
                }
            }
            return copy;
        }
    }

}
