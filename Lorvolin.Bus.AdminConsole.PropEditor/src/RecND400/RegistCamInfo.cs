/*
 * Holds the values for one camera registration: integer maker, model, compression, ModelComp, port
 * number, group and time zone, and string address, camera title, user and password. The properties
 * are plain wrappers with no validation. The ten-value constructor takes the same items, in the
 * same order, as the controls in FormItemInfo's constructor, except ModelComp, which has neither a
 * parameter nor a matching control. RegistCamInfoV32 adds rate, resolve and quality.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// RegistCamInfoクラス：カメラ登録情報定義
    /// </summary>
    public class RegistCamInfo
    {
        /* クラス変数 */
        protected int m_Maker = -1;
        /// <summary>
        /// Every integer field starts at -1 and every string at string.Empty, so an object built
        /// with the parameterless constructor reads -1 or empty, not 0 or null.
        /// </summary>
        protected int m_Model = -1;
        protected int m_Comp = -1;
        /// <summary>
        /// Neither constructor sets ModelComp; it stays -1 until the property is assigned.
        /// </summary>
        protected int m_ModelComp = -1;
        protected string m_Addr = string.Empty;
        protected int m_PortNo = -1;
        protected int m_Group = -1;
        protected string m_CamTitle = string.Empty;
        protected string m_User = string.Empty;
        protected string m_Pass = string.Empty;
        protected int m_TmZone = -1;

        // プロパティ
        public int Maker
        {
            get
            {
                return m_Maker;
            }
            set
            {
                m_Maker = value;
            }
        }
        public int Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
            }
        }
        /// <summary>
        /// The property names Compress and TimeZone differ from their backing fields m_Comp and
        /// m_TmZone.
        /// </summary>
        public int Compress
        {
            get
            {
                return m_Comp;
            }
            set
            {
                m_Comp = value;
            }
        }
        public int ModelComp
        {
            get
            {
                return m_ModelComp;
            }
            set
            {
                m_ModelComp = value;
            }
        }
        public string Addr
        {
            get
            {
                return m_Addr;
            }
            set
            {
                m_Addr = value;
            }
        }
        public int PortNo
        {
            get
            {
                return m_PortNo;
            }
            set
            {
                m_PortNo = value;
            }
        }
        public int Group
        {
            get
            {
                return m_Group;
            }
            set
            {
                m_Group = value;
            }
        }
        public string CamTitle
        {
            get
            {
                return m_CamTitle;
            }
            set
            {
                m_CamTitle = value;
            }
        }
        public string User
        {
            get
            {
                return m_User;
            }
            set
            {
                m_User = value;
            }
        }
        public string Pass
        {
            get
            {
                return m_Pass;
            }
            set
            {
                m_Pass = value;
            }
        }
        public int TimeZone
        {
            get
            {
                return m_TmZone;
            }
            set
            {
                m_TmZone = value;
            }
        }

        /* コンストラクタ */
        public RegistCamInfo()
        {
        }

        /// <summary>
        /// The call to this() runs the empty constructor after the field initializers have already
        /// set the defaults, so after this constructor only ModelComp keeps its -1. The setters
        /// store strings as passed, so a null addr, camTitle, user or pass replaces the
        /// empty-string default with null.
        /// </summary>
        public RegistCamInfo(int maker, int model, int comp, string addr, int portNo, int group, string camTitle, string user, string pass, int tmZone) : this()
        {
            this.Maker = maker;
            this.Model = model;
            this.Compress = comp;
            this.Addr = addr;
            this.PortNo = portNo;
            this.Group = group;
            this.CamTitle = camTitle;
            this.User = user;
            this.Pass = pass;
            this.TimeZone = tmZone;
        }
    }
}
