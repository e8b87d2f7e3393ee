/*
 * Recorder properties for the Nd400 series, built on RecProperties. It overrides GetIpAddr to
 * report an IPv4 address as text and declares nested enums holding the length and value limits for
 * its settings. The limits are plain integer constants, so code comparing against them must cast
 * each member to int.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
    {
    //------------------------------------------------------------------------
    /// レコーダー固有 Ndシリーズ
    //------------------------------------------------------------------------
    public class RecPropertiesNd400 : RecProperties
        {
        public RecPropertiesNd400()
            {
		    }
		
		/// <summary>
        /// IP 文字列を返す
        /// </summary>
        public override string GetIpAddr()
        {
            // Reads entry 1 of m_netV4Ip, the second element rather than the first, and formats
            // its IpAddress with ConvertIp.
            return ConvertIp.ToString(m_netV4Ip[1].IpAddress);
        }


        #region member variables
        /// <summary>
        /// Upper character counts per field. Paired with MinLen, AutoLockPass is fixed at exactly 5
        /// and Ipv4Address at 4, AdminName spans 5 to 14, and AdminPass spans 5 to 8.
        /// </summary>
        public enum MaxLen
        {
           Dummy = 0,
           AutoLockPass = 5,
           AlmPreset    = 3,
           PortNum      = 5,
           CamAddress   = 255,
           CamTitle     = 16,
           UserName     = 32,
           Password     = 32,
           GroupTitle   = 16,
           SrvAddress   = 255,
           SrvDirectory = 255,
           SeqPreset    = 3,
           FtpSendInterval = 4,
           DstAddress = 255,
           SrcAddress = 127,
           ProxyExceptAdr = 128,
           Ipv4Address = 4,
           Ipv4Octet = 3,
           DomainName = 255,
           HostName = 255,
           SnmpCommunity = 32,
           SnmpSystem = 255,
           AdminName = 14,
           AdminPass = 8,
        }

        /// <summary>
        /// Upper numeric limits and list sizes. Members ending in Disp carry a different bound from
        /// their base name, for example SummerTime 20 but SummerTimeDisp 10, so picking the wrong
        /// one changes the allowed range.
        /// </summary>
        public enum MaxValues
        {
           Dummy            = 0,
           SummerTime       = 20,
           SummerTimeDisp   = 10,
           RegCamera        = 64,
           Terminal         = 32,
           AlmPreset        = 256,
           PortNum          = 65535,
           TimeTblDate      = 16,
           TimeTblDateDisp  = 9,
           TimeTblPeriod    = 16,
           TimeTblPeriodDisp= 6,
           RecProgram       = 16,
           RecProgramDisp   = 8,
           SpecialDay       = 30,
           CamGroup         = 16,
           CamGroupDisp     = 8,
           SequenceStep     = 64,
           SeqPreset        = 256,
           SequenceStep16   = 16,
           FtpSendInterval  = 1440,
           LanPort          = 3,
           Ipv4Octet        = 255,
           DestinationAdr   = 4,
           RegAdmin         = 1,
           RegUser          = 32,
           RegHost          = 32,
           UserLevel        = 4,
        }

        /// <summary>
        /// Has no Dummy member, unlike MaxLen. A minimum of 0, as for UserName and Password, means
        /// no characters are required.
        /// </summary>
        public enum MinLen
        {
           AutoLockPass = 5,
           AlmPreset    = 0,
           PortNum      = 1,
           CamAddress   = 0,
           CamTitle     = 1,
           UserName     = 0,
           Password     = 0,
           GroupTitle   = 1,
           SrvAddress   = 0,
           SrvDirectory = 0,
           SeqPreset    = 0,
           FtpSendInterval = 1,
           DstAddress = 0,
           SrcAddress = 1,
           ProxyExceptAdr = 0,
           Ipv4Address = 4,
           Ipv4Octet = 1,
           DomainName = 1,
           HostName = 1,
           SnmpCommunity = 0,
           SnmpSystem = 0,
           AdminName        = 5,
           AdminPass        = 5,
        }

        /// <summary>
        /// Lower numeric bounds. AlmPreset and SeqPreset start at 0 while their Disp forms start at
        /// 1; for example, with MaxValues.AlmPreset at 256, MinValues.AlmPreset 0 spans 257 codes.
        /// </summary>
        public enum MinValues
        {
           AlmPreset        = 0,
           AlmPresetDisp    = 1,
           PortNum          = 1,
           SeqPreset        = 0,
           SeqPresetDisp    = 1,
           FtpSendInterval  = 1,
           Ipv4Octet        = 0,
        }

        #endregion member variables

        }
    }
