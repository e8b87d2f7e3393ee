namespace PersonRegist
{
    /// <summary>
    /// Interface settings of a face matching server that a host (the console's face monitor) sets
    /// from its own server table; they are held under the same keys as the configuration file.
    /// </summary>
    public static partial class XmlConfig
    {
        public static string ASM200_Protocol
        {
            get { return GetXmlConfigInfo(SRV_PROTCOL); }
            set { SetXmlConfigInfo(SRV_PROTCOL, value); }
        }

        public static string ASM200_SessionID
        {
            get { return GetXmlConfigInfo(IFURL_SESSIONID); }
            set { SetXmlConfigInfo(IFURL_SESSIONID, value); }
        }

        public static string ASM200_ParamInfo
        {
            get { return GetXmlConfigInfo(IFURL_PARAMINFO); }
            set { SetXmlConfigInfo(IFURL_PARAMINFO, value); }
        }

        public static string ASM200_CameraInfo
        {
            get { return GetXmlConfigInfo(IFURL_CAMERAINFO); }
            set { SetXmlConfigInfo(IFURL_CAMERAINFO, value); }
        }

        public static string ASM200_Agent
        {
            get { return GetXmlConfigInfo(REQ_USERAGENT); }
            set { SetXmlConfigInfo(REQ_USERAGENT, value); }
        }

        public static string ASM200_Timeout
        {
            get { return GetXmlConfigInfo(REQ_TIMEOUT); }
            set { SetXmlConfigInfo(REQ_TIMEOUT, value); }
        }

        /// <summary>
        /// 要素を消去: drops every setting; the next read or write starts again from the defaults.
        /// </summary>
        public static void Clear()
        {
            xmlConfig.Clear();
        }
    }
}
