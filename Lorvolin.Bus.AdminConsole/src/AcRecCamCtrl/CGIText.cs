/*
 * Holds one CGI request description: a type code, a name, a parameter string, an HTTP method code,
 * and a retry count and interval. It is a plain mutable holder whose fields are all exposed
 * through read-write properties with no checks, so callers set and read them freely.
 */
namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// CGIText情報クラスです
    /// </summary>
    public class CGIText
    {
        /// <summary>
        /// CGIの処理内容を表します
        /// </summary>
        protected int m_cgiType;

        /// <summary>
        /// CGIの処理名を表します
        /// </summary>
        protected string m_strCGIName;

        /// <summary>
        /// CGIの処理内容を表します
        /// </summary>
        protected string m_strCGIParm;

        /// <summary>
        /// Cgiのhttpメソッドを表します
        /// </summary>
        protected int m_cgihttpMethod;

        /// <summary>
        /// CGIのリトライ回数を格納します。
        /// </summary>
        protected int m_cgiretrycnt;

        /// <summary>
        /// CGIのリトライの間隔を格納します。
        /// </summary>
        protected int m_cgiretryinterval;

        /// <summary>
        /// CGIの処理内容を表します
        /// </summary>
        public int CGIType
        {
          get { return m_cgiType; }
          set { m_cgiType = value; }
        }

        /// <summary>
        /// CGIの処理名を表します
        /// </summary>
        public string CGIName
        {
          get { return m_strCGIName; }
          set { m_strCGIName = value; }
        }
        /// <summary>
        /// CGIの処理内容を表します
        /// </summary>
        public string CGIParm
        {
          get { return m_strCGIParm; }
          set { m_strCGIParm = value; }
        }

        /// <summary>
        /// Cgiのhttpメソッドを表します
        /// </summary>
        public int CGIhttpMethod
        {
          get { return m_cgihttpMethod; }
          // Stored as an int code; nothing here maps it to an actual HTTP verb.
          set { m_cgihttpMethod = value; }
        }

        /// <summary>
        /// CGIのリトライ回数を格納します。
        /// </summary>
        public int CGIRetryCnt
        {
            get {
                return m_cgiretrycnt;
            }
            set {
                // Zero unless set, because no constructor assigns the retry values.
                m_cgiretrycnt = value;
            }
        }

        /// <summary>
        /// CGIのリトライの間隔を格納します。
        /// </summary>
        public int CGIRetryInterval
        {
            get {
                return m_cgiretryinterval;
            }
            set {
                m_cgiretryinterval = value;
            }
        }

        /// <summary>
        /// Fills the type, name and parameter; the method code and both retry settings stay 0.
        /// </summary>
        public CGIText(int cgiType, string strCgiName, string strCgiParm)
        {
            m_cgiType = cgiType;
            m_strCGIName = strCgiName;
            m_strCGIParm = strCgiParm;
        }

        /// <summary>
        /// Leaves CGIType at 0, so a caller that relies on the type must set it afterwards.
        /// </summary>
        public CGIText(string strCgiName, string strCgiParm)
        {
            m_strCGIName = strCgiName;
            m_strCGIParm = strCgiParm;
        }

        /// <summary>
        /// All strings stay null and all numbers stay 0 until the properties are set.
        /// </summary>
        public CGIText()
        { }
    }
}
