namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 디바이스 찾기 파라미터.
    /// </summary>
    public class DetectDeviceThreadParm
    {
        #region private Member variable
        /// <summary>
        /// 네트워크 인터 인덱스
        /// </summary>
        private int m_nNicNo;
        /// <summary>
        /// 대기 시간.
        /// </summary>
        private int m_nDetectTime;
        /// <summary>
        /// 콜백 호출 부모 객체.
        /// </summary>
        private object m_pParam;
        /// <summary>
        /// 디바이스 찾기 콜백.
        /// </summary>
        private ProtocolBootP.DelegateCallbackDetectDevice m_pCallbackDetectDeviceFunc;
        /// <summary>
        /// 프로그레스 콜백.
        /// </summary>
        private ProtocolBootP.DelegateCallbackDetectDeviceProgress m_pCallbackDetectDeviceProgressFunc;

        #endregion

        /// <summary>
        /// 네트워크 인터 인덱스
        /// </summary>
        public int NicNo
        {
            get { return m_nNicNo; }
        }
        /// <summary>
        /// 대기 시간.
        /// </summary>
        public int DetectTime
        {
            get { return m_nDetectTime; }
        }
        /// <summary>
        /// 콜백 호출 부모 객체.
        /// </summary>
        public object Param
        {
            // Param has no setter. Only the five-argument constructor can supply it; the other
            // constructors always leave it null.
            get { return m_pParam; }
        }
        /// <summary>
        /// Node Info 객체가 들어 올때 호출하는 콜백. 
        /// </summary>
        public ProtocolBootP.DelegateCallbackDetectDevice CallbackDetectDeviceFunc
        {
            // This property is settable after construction, so a caller can attach or swap the
            // callback after building the object.
            get { return m_pCallbackDetectDeviceFunc; }
            set { m_pCallbackDetectDeviceFunc = value; }
        }
        /// <summary>
        /// 프로그레스 콜백.
        /// </summary>
        public ProtocolBootP.DelegateCallbackDetectDeviceProgress CallbackDetectDeviceProgressFunc
        {
            get { return m_pCallbackDetectDeviceProgressFunc; }
            set { m_pCallbackDetectDeviceProgressFunc = value; }
        }

        /// <summary>
        /// 생성자.
        /// </summary>
        public DetectDeviceThreadParm(int nNicNo, int nDetectTime)
        {
            m_nNicNo = nNicNo;
            m_nDetectTime = nDetectTime;
            m_pCallbackDetectDeviceFunc = null;
            m_pCallbackDetectDeviceProgressFunc = null;
            // Callbacks and Param stay null here. A caller must set the callback properties before
            // starting the search, or the search has no callback to report through.
            m_pParam = null;
        }

        /// <summary>
        /// 생성자.
        /// </summary>
        public DetectDeviceThreadParm(int nNicNo)
        {
            m_nNicNo = nNicNo;
            // A value of 5 is used when no wait time is given. The unit is set by whatever reads
            // DetectTime, not by this class.
            m_nDetectTime = 5;
            m_pCallbackDetectDeviceFunc = null;
            m_pCallbackDetectDeviceProgressFunc = null;
            m_pParam = null;
        }


        /// <summary>
        /// 생성자.
        /// </summary>
        public DetectDeviceThreadParm(int nNicNo, int nDetectTime, ProtocolBootP.DelegateCallbackDetectDevice pCallback, ProtocolBootP.DelegateCallbackDetectDeviceProgress pProgressCallback, object pParam)
        {
            // Values are stored as given, with no range or null checks. A negative NicNo or
            // DetectTime, or null callbacks, pass through unchanged.
            m_nNicNo              = nNicNo;
            m_nDetectTime         = nDetectTime;
            m_pCallbackDetectDeviceFunc      = pCallback;
            m_pCallbackDetectDeviceProgressFunc  = pProgressCallback;
            m_pParam              = pParam;
        }
    }
}
