namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public class IpSetupThreadParm
    {
                                                        // Request Change IP Information.
        private ChangeIpInfo m_pReqChgIpInfo;

        public ChangeIpInfo ReqChgIpInfo                    { get => m_pReqChgIpInfo;   }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Constructor
        // Argument:
        //		[in]pReqChgIpInf    : Request Change IP Information.
        //		[in]detectedDeviceInfoCamera   : Current Detected Device Information.
        // Return:
        //		none
        //
        public IpSetupThreadParm( ChangeIpInfo pReqChgIpInf, DetectedDeviceInfoCamera detectedDeviceInfoCamera)
        {
            // The detected device argument is not stored; only the requested change information is
            // kept.
            m_pReqChgIpInfo = pReqChgIpInf;
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Constructor
        // Argument:
        //		[in]pReqChgIpInf    : Request Change IP Information.
        // Return:
        //		none
        //
        public IpSetupThreadParm( ChangeIpInfo pReqChgIpInf )
        {
            m_pReqChgIpInfo = pReqChgIpInf;
        }
    }
}
