/*
 * Validates administrator-console input and reports each result as a status code or a bool, mostly
 * without throwing for bad values. The static checks cover time order and time span, ports against
 * a reserved array, IP addresses as text or bytes, mail, domain, user-name, password and
 * setup-file-name formats, and a scan for Japanese characters. IPv4 values are ints whose low byte
 * holds the first octet. IpValid(string) parses the text and then passes it either to the int
 * overload, which runs the sections chkFlag selects, or to the IPv6 byte overload. ChkRet codes
 * are sequence numbers, while ChkIpRet results OR field and reason bits. ReservedUser and its add
 * and remove methods share one per-instance list of reserved names.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;                               // Regex

using System.Collections;                                           // ArrayList
using System.Net;                                                   // IPAddress, WebRequest
using System.Net.Sockets;                                           // AddressFamily

using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;              // SaCommonDefine

//==========================================================================//
//  NAMESPACE                                                               //
//==========================================================================//
namespace Lorvolin.Bus.AdminConsole.AcCommon
{	  
    //======================================================================//
    //                                                                      //
    //  CLASS: CheckParam                                                   //
    //                                                                      //
    //======================================================================//
    public class CheckParam
    {
        /// <summary>ChkIpv4Unit の chkFlag：全0/全1/先頭0/クラスD,E/ループバック/リンクローカルを検査する</summary>
        public const int ChkIpCMN_COLLECTION = 1;

        //                                  //
        //  MEMBER:  CONSTRUCTOR FUNCTION   //
        //                                  //
        public CheckParam()
        {
            // Each instance gets its own list, so names added to or removed from one CheckParam do
            // not change another instance's ReservedUser results. None of the static methods read
            // this list.
            m_listReservedUser = new ArrayList();

            // The defaults are stored in lower case, and ReservedUser compares with ==, which is
            // ordinal and case-sensitive. Only exact input such as "root" is reported, while
            // "ROOT" or "Root" returns RetOk.
            m_listReservedUser.Add(value: "root");
			m_listReservedUser.Add(value: "bin");
			m_listReservedUser.Add(value: "daemon");
			m_listReservedUser.Add(value: "ftp");
			m_listReservedUser.Add(value: "nobody");
        }
        //...CheckParam...//

        //------------------------------------------------------------------//
        //                                                                  //
        //  PROPERTY: RESERVED USER LIST                                    //
        //                                                                  //
        //------------------------------------------------------------------//
        private ArrayList m_listReservedUser;
        //
        public ArrayList ReservedUserList
        {
            // This returns the live list rather than a copy, so changes made by a caller change
            // what ReservedUser rejects.
            get
            {
                return m_listReservedUser;
            }
        }
        //...CheckParam...//

        //------------------------------------------------------------------
        //  PUBLIC   - VALIDITY CHECK - QUANTITATIVE
        //------------------------------------------------------------------
        //
        //  Return an error code, or zero on success.
        //
        //==================================================
        public static int TimeSeries(       // Time Valid
            DateTime valBackward, 
            DateTime valForward
        )
        {
            // Equal times fail as well, so the backward time must be strictly earlier than the
            // forward time.
            if( valBackward >= valForward )
            {
                // Example: a start of 09:00 and an end of 09:00 return RetTimeSeries, while 09:00
                // against 09:01 returns RetOk. DateTime comparison looks only at ticks, so two
                // values with equal ticks but different Kind count as equal.
                return (int) ChkRet.RetTimeSeries;
            }

            return (int) ChkRet.RetOk;
        }
        //
        public static int TimeRange(        // Time Valid
            DateTime value1, 
            DateTime value2, 
            int minDiff
        )
        {
            // The span is measured in whole and fractional minutes. If value2 is earlier than
            // value1 the span is negative, so it fails for any minDiff of zero or more.
            TimeSpan span;
            // The subtraction works tick for tick and ignores DateTimeKind, so both times need to
            // be in the same kind for the span to mean anything. Example: 10:00:00 to 10:04:30
            // gives 4.5 minutes, which passes a minDiff of 4 and fails a minDiff of 5.
            span = value2 - value1;
            // Example: 10:00 to 10:04 gives 4.0 minutes, which fails when minDiff is 5 and passes
            // when it is 4.
            if( span.TotalMinutes  <  minDiff )
            {
                return (int) ChkRet.RetTimeRange;
            }
            // A negative minDiff lets value2 come before value1. A span of -3 minutes passes when
            // minDiff is -5, because -3 is not less than -5.
            return (int) ChkRet.RetOk;
        }
        //
        public static int ProtocolPortNum(          // Port Valid
            int value, 
            int[] numReserved
        )
        {
            //--------------------------------------//
            //  Invalid Arguments
            //--------------------------------------//
            if( null == numReserved )
            {
                // A null reserved list is reported as a bad parameter and not as a port error, so
                // callers can tell a coding mistake from bad user input.
                return (int) ChkRet.ErrorBadParameter;
            }
            //-...
            int lenNumReserved = numReserved.Length;
            // The reserved ports are checked before the range check. Both checks return the same
            // RetPortNum code, so a caller cannot tell which one rejected the port.
            for( int lenBuf = 0; lenBuf < lenNumReserved; lenBuf++ )
            {
                // An empty reserved array skips this loop, so only the 1 to 65534 range test is
                // left. Callers that build the array from ReservedPort must cast each member to
                // int. For example, value 80 with (int)ReservedPort.ProtocolHttp in the array
                // returns RetPortNum.
                if( numReserved[lenBuf] == value )
                {
                    return (int) ChkRet.RetPortNum;
                }
            }
            //--------------------------------------//
            //  Check Data Range
            //--------------------------------------//
            if( (0x00000001 > value) || (0x0000fffe < value) )      //  1 <= value <= 65534
            {                                                       //
                // 0 and 65535 are both rejected. The accepted range is 1 to 65534, inclusive at
                // both ends.
                return (int) ChkRet.RetPortNum;                         //
            }                                                       //
            // Example: port 8080 with an array that does not contain it passes both tests and
            // returns RetOk. Port 70000 and port -1 fall outside the range and return RetPortNum
            // even with an empty array.
            return (int) ChkRet.RetOk;                              //
        }
        //
        //==================================================
        //  IP FORMAT
        //==================================================
        public static int IpFormat(     // IP Format Divert
            byte[] addr
        )
        {
            // Only the length of the array is examined; its contents are ignored.
            if( null == addr )
            {
                // A null array is treated as a caller error. It gets ErrorBadParameter, a code
                // that no array length can produce.
                return (int) ChkRet.ErrorBadParameter;
            }

            int len = addr.Length;

            //                                                                          //
            //  When   IPv4 Address ( 4 byte)....................returns 5               //
            //  When   IPv6 Address (16 byte)....................returns 6               //
            //  Other length.....................................returns 10              //
            //                                                                          //
            return ( ( 4 == len ) ? (int) ChkRet.RetFormatV4 : (int) ( ( 16 != len ) ? ChkRet.RetFormatOther : ChkRet.RetFormatV6 ) );
        }
        //
        public static int IpFormat(     // IP Format Divert
            string addr
        )
        {

            // o is always true, so each test below reads as IsMatch(...) == true. addr must not be
            // null, because Regex.IsMatch throws ArgumentNullException on null input before any
            // code is returned.
            bool o = true;
            IPAddress ipaddr = null;
            // The result starts as RetFormatOther, so a string that fails all three tests keeps
            // that value. Examples are "a b", which has a space, and the empty string, which the
            // host pattern rejects because it needs at least one character.
            int ret = (int)ChkRet.RetFormatOther;

            //
            //  IPv4 是非チェック                                                       //
            //    10 進数は 0 ~ 255、.で連結                                            //
            //
            if( o == Regex.IsMatch( addr, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$" ) )
            {
                ret = (int)ChkRet.RetFormatV4;
                // At this point the pattern guarantees exactly four groups of one to three digits.
                // Each group is checked for a value over 255, and one bad group marks the whole
                // string as other.
                foreach( Match match in Regex.Matches( addr, "[0-9]{1,3}" ) )
                {
                    // 0~255 check
                    if( 255 < Convert.ToInt32( match.Groups[0].Value ) )
                    {
                        ret = (int)ChkRet.RetFormatOther;
                        break;
                    }
                }
            }
            //
            else if( o == Regex.IsMatch( addr, @"^[0-9A-Za-z\.\-]+$" ) )
            {
                // A string made only of ASCII letters, digits, dots and hyphens lands here unless
                // it is a four-group dotted number. That includes "1.2.3" and "abc..-", because
                // the host pattern has no rules for labels or length.
                ret = (int)ChkRet.RetFormatHost;
            }
            //
            //  v6は汎用クラス .NET Framework open class を使用                         //
            //
            else if( o == IPAddress.TryParse( addr, out ipaddr ) )
            {
                // TryParse is only reached by strings that contain a character outside the host
                // set, usually a colon, so "::1" and "fe80::1" give RetFormatV6. The parsed
                // address family is not checked: anything TryParse accepts at this point is
                // reported as RetFormatV6.
                ret = (int)ChkRet.RetFormatV6;
            }
            return ret;

        }
        //
        public static int IpFormat2(
            string addr
        )
        {
            // This has the same structure as IpFormat(string); only the IPv4 separators differ.
            // Here "1-2-3-4" returns RetFormatV4. IpFormat returns RetFormatHost for the same
            // string, because its dotted pattern fails on the hyphen and its host pattern accepts
            // it.
            bool o = true;
            IPAddress ipaddr = null;
            int ret = (int) ChkRet.RetFormatOther;
            //
            //  IPv4 是非チェック                                                       //
            //    10 進数は 0 ~ 255、._-で連結                                          //
            //
            if( o == Regex.IsMatch( addr, @"^[0-9]{1,3}[\._\-][0-9]{1,3}[\._\-][0-9]{1,3}[\._\-][0-9]{1,3}$" ) )
            {
                // Mixed separators are accepted as well, so "10_0-0.1" returns RetFormatV4.
                ret = (int) ChkRet.RetFormatV4;
                // The match splits on any non-digit, so the separator does not matter for the 0 to
                // 255 check.
                foreach( Match match in Regex.Matches( addr, "[0-9]{1,3}" ) )
                {
                    // 0~255 check
                    if( 255 < Convert.ToInt32( match.Groups[0].Value ) )
                    {
                        ret = (int) ChkRet.RetFormatOther;
                        break;
                    }
                }
            }
            //
            else if( o == Regex.IsMatch( addr, @"^[0-9A-Za-z\.\-]+$" ) )
            {
                // The host pattern here still excludes underscores. A string like "a_b" or "1_2_3"
                // therefore goes on to TryParse and returns RetFormatOther when TryParse fails.
                ret = (int) ChkRet.RetFormatHost;
            }
            //
            //  v6は汎用クラス .NET Framework open class を使用                         //     
            //
            else if( o == IPAddress.TryParse( addr, out ipaddr ) )
            {
                ret = (int) ChkRet.RetFormatV6;
            }
            return ret;
        }
        //
        //==================================================
        //  IP VALID
        //==================================================
        public static int IpValid(              // IP Valid
            string strIPAddr, 
            int mask, 
            int gateway, 
            int chkFlag 
        )
        {
            // IPAddress.TryParse also accepts shortened IPv4 text such as "10.1" and fills in the
            // missing parts. Some strings that IpFormat would call host names therefore reach the
            // IPv4 checks here.
            IPAddress ipAddr = null;
            bool prs = IPAddress.TryParse( strIPAddr, out ipAddr );
            //
            if( false == prs )
            {
                // A parse failure returns the IpAddress field bit with no reason bit. That makes
                // it different from every result that names a specific problem.
                return (int) ChkIpRet.IpAddress;
            }
            //
            if( AddressFamily.InterNetwork  ==  ipAddr.AddressFamily )
            {
                // Only the address comes from the string. mask and gateway are passed through as
                // given, so they must already use the same low-byte-first layout for the mask and
                // gateway sections to agree with the converted address. Any address that is not
                // IPv4 goes to the byte overload, where mask, gateway and chkFlag are ignored.
                return IpValid( 
                    ConvertIp.ToInt( ipAddr.GetAddressBytes() ), 
                    mask, 
                    gateway, 
                    chkFlag 
                );
            }
            //
            //  IPv6 Address
            //
            return IpValid( ipAddr.GetAddressBytes() );
        }
        //
        public static int IpValid(
	        byte[] addr
        )
        {
            // The IPv6 checks run in order and only the first hit is reported: loopback first,
            // then the unspecified address, then multicast. Any other address returns RetOk.
            bool prs = true;

            int retValid = (int) ChkIpRet.RetOk;
            IPAddress ivp6;
            // The IPAddress constructor accepts 4-byte or 16-byte arrays and throws
            // ArgumentException for other lengths and ArgumentNullException for null.
            // IpFormat(byte[]) can check the length before this is called.
            ivp6 = new IPAddress( address: addr );

            // The static Equals ends up comparing address family and bytes, so this branch matches
            // only ::1. A 4-byte array builds an IPv4 address, which matches none of the IPv6
            // constants and is not IPv6 multicast, so it returns RetOk.
            if( prs == Equals( objA: IPAddress.IPv6Loopback, objB: ivp6 ) ) 
            {
                retValid = (int) ChkIpRet.IPv6Address | (int) ChkIpRet.RetLoopBack;
            }
            //
            else if( 
                ( prs == Equals( objA: IPAddress.IPv6None, objB: ivp6 ) )
                ||
                ( prs == Equals( objA: IPAddress.IPv6Any, objB:  ivp6 ) )
            )
            {
                // IPv6None and IPv6Any both hold the all-zero address ::, so the two tests here
                // match the same value. Either way the result carries RetAll0.
                retValid = (int) ChkIpRet.IPv6Address | (int) ChkIpRet.RetAll0;
            }
            //
            else if( prs == ivp6.IsIPv6Multicast )
            { 
                // IsIPv6Multicast is true when the first byte is 0xff, as in ff02::1.
                retValid = (int) ChkIpRet.IPv6Address | (int) ChkIpRet.RetIPv6MultiCast; 
            }
            return retValid;
        }
        //
        public static int IpValid(              // IP Valid
	        int ip, 
	        int mask, 
	        int gateway, 
	        int chkFlag 
        )
        {

            // Each section below runs only when its bit is set in chkFlag, and it returns at the
            // first failed test. The result therefore names one problem even when there are
            // several, and chkFlag 0 returns RetOk for any input. Example: Ip | Mask with ip 0 and
            // mask 0 returns IpAddress | RetAll0, and the mask is never examined.
            int retValid = (int) ChkIpRet.RetOk;

            //--------------------------------------------------------------//
            //  IP                                                          //
            //--------------------------------------------------------------//
            if( 0 != ( chkFlag & (int) ChkIpFlags.Ip ) )
            {
                //  0.0.0.0 IP ADDRESS
                if( 0 == ip )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetAll0;
                }
                //  255.255.255.255 IP ADDRESS
                if( -1 == ip )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetAll1;
                }
                //  0.x.x.x IP ADDRESS
                int toctet1 = ( ip & (int) IpDefine.IpOctet1Mask );
                // toctet1 is the low byte, which holds the first octet. It is used again below for
                // the 127 test.
                if( 0 == toctet1 )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetOctet1Zero;
                }
                //  CLASS D / CLASS E
                int tMask = ( ip & (int) IpDefine.IpClassMask );
                if( (int) IpDefine.IpClassD == tMask )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetClassD;
                }
                if( (int) IpDefine.IpClassE == tMask )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetClassE;
                }
                //  127.x.x.x IP ADDRESS
                if( (int) IpDefine.IpLoopBack == toctet1 )
                {
                    // The 127 test runs after the class tests. The order does not change any
                    // result, because a first octet of 127 cannot fall in class D or class E.
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetLoopBack;
                }
                //  x.x.x.0 / x.x.x.255 IP ADDRESS
                int tOctet = ip & unchecked( (int) IpDefine.IpOctet4Mask );
                // The fourth octet is in the high byte. IpOctet4Mask as a uint is above
                // int.MaxValue, so the cast needs unchecked to compile and gives a negative int. A
                // fourth octet of 255 makes tOctet equal to that negative mask, which is what the
                // next test looks for.
                if( 0 == tOctet )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetOctet4Zero;
                }
                if( unchecked( (int) IpDefine.IpOctet4Mask ) == tOctet )
                {
                    return (int) ChkIpRet.IpAddress | (int) ChkIpRet.RetOctet4One;
                }
                retValid = (int) ChkIpRet.RetOk;
            }//  IP
            //------------------------------------------------------------------//  
            //  Subnet Mask                                                     //
            //------------------------------------------------------------------//  
            if( 0 != ( chkFlag & (int) ChkIpFlags.Mask ) )
            {
                // This section checks only the shape of the mask and does not read ip or gateway.
                // A caller can set Mask alone to validate a mask by itself.
                if ( 0 == mask )
                {
                    return (int) ChkIpRet.SubnetMask | (int) ChkIpRet.RetAll0;
                }
                if( -1 == mask )
                {
                    return (int) ChkIpRet.SubnetMask | (int) ChkIpRet.RetAll1;
                }
                // The all-zero and all-ones masks are handled above, so IpMaskBits only has to
                // judge whether the bits are contiguous. Its reason bit is OR'd with SubnetMask
                // here.
                int ret = CheckParam.IpMaskBits( mask : mask );
                if( 0 != ret )
                {
                    return ret | (int) ChkIpRet.SubnetMask;
                }
            }//  Subnet Mask
            //------------------------------------------------------------------//  
            //  Default Gateway                                                 //
            //------------------------------------------------------------------//  
            if( 0 != ( chkFlag & (int) ChkIpFlags.Gw ) )
            {
                // If only Gw is set, the gateway is checked by itself and ip and mask play no
                // part. The all-zero and all-ones tests come first, as they do for the IP.
                if( 0 == gateway )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetAll0;
                }
                if( -1 == gateway )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetAll1;
                }
                // The gateway goes through the same sequence as the IP section: first octet 0,
                // class D, class E, 127, then fourth octet 0 or 255.
                int tOct = gateway & (int) IpDefine.IpOctet1Mask;
                // tOct is the first octet of the gateway and is kept for the 127 test further
                // down.
                if ( 0 == tOct )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetOctet1Zero;
                }
                int tMask = gateway & (int)IpDefine.IpClassMask;
                if( (int) IpDefine.IpClassD == tMask )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetClassD;
                }
                if( (int) IpDefine.IpClassE == tMask )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetClassE;
                }
                if( (int) IpDefine.IpLoopBack == tOct )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetLoopBack;
                }
                int tOctet = gateway & unchecked( (int) IpDefine.IpOctet4Mask );
                if ( 0 == tOctet )
                {
                    return (int)ChkIpRet.Gateway | (int)ChkIpRet.RetOctet4Zero;
                }
                if( unchecked( (int) IpDefine.IpOctet4Mask ) == tOctet )
                {
                    return (int) ChkIpRet.Gateway | (int) ChkIpRet.RetOctet4One;
                }
            }//  Default Gateway
            //------------------------------------------------------------------//  
            //  IP-Mask                                                         //
            //------------------------------------------------------------------//  
            if( 0 != ( chkFlag & (int) ChkIpFlags.IpMask ) )
            {
                int tMask = ~mask;
                int tBcast = tMask & ip;
                if( 0 == tBcast )
                {
                    return (int) ChkIpRet.RetHostAddrZero | (int) ChkIpRet.IpAddress | (int) ChkIpRet.SubnetMask;
                }
                if( tMask  ==  tBcast )
                {
                    return (int) ChkIpRet.RetHostAddrOne | (int) ChkIpRet.IpAddress | (int) ChkIpRet.SubnetMask;
                }
                //
                tBcast = ip & mask;
                //
                if (0 == tBcast)
                {
                    return (int) ChkIpRet.RetNwAddrZero | (int) ChkIpRet.IpAddress | (int) ChkIpRet.SubnetMask;
                }
                if( mask  ==  tBcast )
                {
                    return (int) ChkIpRet.RetNwAddrOne | (int) ChkIpRet.IpAddress | (int) ChkIpRet.SubnetMask;
                }
            }//  IP-Mask
            //------------------------------------------------------------------//  
            //  GW-Mask                                                         //
            //------------------------------------------------------------------//  
            if( 0 != ( chkFlag & (int) ChkIpFlags.GwMask ) )
            {
                // These are the same four host and network tests as the IP-mask section, applied
                // to the gateway.
                int tMask = ~mask;
                int tBcast = tMask & gateway;
                if( 0 == tBcast )
                {
                    return (int) ChkIpRet.RetHostAddrZero | (int) ChkIpRet.Gateway | (int) ChkIpRet.SubnetMask;
                }
                if( tMask  ==  tBcast )
                {
                    return (int) ChkIpRet.RetHostAddrOne | (int) ChkIpRet.Gateway | (int) ChkIpRet.SubnetMask;
                }
                //
                tBcast = mask & gateway;
                //
                if( 0 == tBcast )
                {
                    return (int) ChkIpRet.RetNwAddrZero | (int) ChkIpRet.Gateway | (int) ChkIpRet.SubnetMask;
                }
                if( mask  ==  tBcast )
                {
                    return (int) ChkIpRet.RetNwAddrOne | (int) ChkIpRet.Gateway | (int) ChkIpRet.SubnetMask;
                }
            }//  GW-Mask
            //------------------------------------------------------------------//
            //  IP-GW                                                           //
            //------------------------------------------------------------------//
            if( 0 != ( chkFlag & (int) ChkIpFlags.IpGw ) )
            {
                if( ( ip & mask )  !=  ( mask & gateway ) )
                {
                    return (int) ChkIpRet.RetDiffNet | (int) ChkIpRet.IpAddress | (int) ChkIpRet.Gateway;
                }
            }//  IP-GW
            //
            retValid = ( int ) ChkIpRet.RetOk;
            //
            return retValid;
        }
        //
        //==================================================
        //  IP SINGLE CHECKS
        //==================================================
        public static int IpAllZero(        // IP All Zero Value 
	        int addr 
        )
        {
	        // The single checks below each test one condition on their own and return RetOk or one
	        // reason bit. They use the same low-byte-first layout as IpValid.
	        return ( 0 == addr ) ? (int) ChkIpRet.RetAll0 : (int) ChkIpRet.RetOk;
        }	
        //
        public static int IpAllOne(         // IP All One Value
	        int addr
        )
        {
	        return ( -1 == addr ) ? (int) ChkIpRet.RetAll1 : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpOctet1Zero(     // IP First Octet 0
	        int addr
        )
        {
	        return ( 0 != ( (int) IpDefine.IpOctet1Mask & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetOctet1Zero;
        }
        //
        public static int IpClassD(         // IP Address Class D
	        int addr
        )
        {
	        // This uses the same top-four-bit test as IpValid, so any first octet from 224 to 239
	        // returns RetClassD and the other octets are ignored.
	        return ( (int) IpDefine.IpClassD != ( (int) IpDefine.IpClassMask & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetClassD ;
        }
        //
        public static int IpClassDOct4Zero( // IP Fourth Octet 0 in Class D
	        int addr
        )
        {	
	        // Addresses outside class D always pass, whatever their fourth octet.
	        if ( (int) IpDefine.IpClassD != ( (int) IpDefine.IpClassMask & addr )  )
	        {
		        return (int) ChkIpRet.RetOk;
	        }
            	
	        return ( 0 == ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) )
					        ? (int) ChkIpRet.RetClassDOctet4Zero : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpClassDOct4AllOne(// IP Fourth Octet 255 in Class D
	        int addr
        )
        {
	        if ( (int) IpDefine.IpClassD != ( (int) IpDefine.IpClassMask & addr )  )
	        {
		        return (int) ChkIpRet.RetOk;
	        }
	        return ( unchecked( (int) IpDefine.IpOctet4Mask ) == ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) ) 
			    ? (int) ChkIpRet.RetClassDOctet4AllOne : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpClassE(         // IP Address Class E
	        int addr
        )
        {
	        return ( (int) IpDefine.IpClassE != ( (int) IpDefine.IpClassMask & addr ) ) 
	            ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetClassE;
        }
        //
        public static int IpClassEOct4Zero( // IP Fourth Octet 0 in Class E
	        int addr
        )
        {	
	        if ( (int) IpDefine.IpClassE != ( (int) IpDefine.IpClassMask & addr )  )
	        {
		        return (int) ChkIpRet.RetOk;
	        }
            	
	        return ( 0 == ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) )
					        ? (int) ChkIpRet.RetClassEOctet4Zero : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpClassEOct4AllOne(// IP Fourth Octet 255 in Class E
	        int addr
        )
        {	
            if ( -1 == addr )
            {
                return (int)ChkIpRet.RetOk;
            }
	        if ( (int) IpDefine.IpClassE != ( (int) IpDefine.IpClassMask & addr )  )
	        {
		        return (int) ChkIpRet.RetOk;
	        }
            var chk = SharedInstance.ChkParam; 
	        return ( unchecked( (int) IpDefine.IpOctet4Mask ) == ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) ) 
			    ? (int) ChkIpRet.RetClassEOctet4AllOne : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpLoopBack(       // IP Address LoopBack
	        int addr
        )
        {
	        return ( (int) IpDefine.IpLoopBack == ( (int) IpDefine.IpOctet1Mask & addr ) ) 
		        ? (int) ChkIpRet.RetLoopBack : (int) ChkIpRet.RetOk;
        }	
        //
        public static int IpLinkLocal(      // IP Address Link Local
	        int addr
        )
        {
            return ( int )ChkIpRet.RetOk;
        }
        //
        public static int IpOctet4Zero(     // IP Fourth Octet Zero
	        int addr
        )
        {
	        return ( 0 != ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetOctet4Zero;
        }
        //
        public static int IpOctet4One(      // IP Fourth Octet One 
	        int addr 
        )
        {
	        return ( unchecked( (int) IpDefine.IpOctet4Mask ) != ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetOctet4One ;
        }
        //
        public static int IpOctet1ZeroOctet4AllOne( // IP First Octet 0 and Fourth Octet 255
	        int addr
        )
        {
	        int retValid = (int) ChkIpRet.RetOk;
	        // addr & 255 is the low byte, which is the first octet. Any address whose first octet
	        // is not zero returns RetOk immediately.
	        if ( 0 != ( addr & 255 ) )
	        {
		        return retValid;
	        }
            	
            var chk = SharedInstance.ChkParam; 
	        return ( unchecked( (int) IpDefine.IpOctet4Mask ) == ( unchecked( (int) IpDefine.IpOctet4Mask ) & addr ) ) 
					        ? (int) ChkIpRet.RetOctet1ZeroOctet4AllOne : (int) ChkIpRet.RetOk;
        }
        //
        public static int IpHostAddrZero(   // Host Address Zero
	        int addr, 
	        int mask 
        )
        {
	        return ( 0 != ( ~mask & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetHostAddrZero ;
        }
        //
        public static int IpHostAddrOne(    // Broadcast Address
	        int addr, 
	        int mask 
        )
        {
	        // This returns RetHostAddrOne when every host bit under the mask is 1, which is the
	        // subnet broadcast address.
	        return ( ~mask != ( ~mask  & addr ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetHostAddrOne;
        }
        //
        public static int IpNetworkAddrZero(    // Network Address
	        int addr, 
	        int mask 
        )
        {
	        return ( 0 != ( addr  & mask ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetNwAddrZero ;
        }
        //
        public static int IpNetworkAddrOne(     // Wrong Mask
	        int addr, 
	        int mask 
        )
        {
	        // This is flagged when the address has every network bit set, for example
	        // 255.255.255.x under a /24 mask.
	        return ( mask != ( addr  & mask ) ) ? 
                            (int) ChkIpRet.RetOk : (int) ChkIpRet.RetNwAddrOne ;
        }
        //
        public static int IpMaskBits(       // Bits Of Mask
            int mask
        )
        {
            //------------------------------------------------------------//
            //  Reverse the byte order, then require contiguous 1 bits    //
            //------------------------------------------------------------//
	        int tmp;
	        int tmp2;
	        // nm is the value the top bit is expected to have. It is int.MinValue while the run of
	        // 1 bits lasts and becomes 0 at the first 0 bit. A later 1 bit makes the top bit
	        // differ from nm while nm is no longer int.MinValue, and that returns RetMaskBits.
	        int nm = int.MinValue;
                               
	        tmp2 = mask & ( (int) IpDefine.IpOctet1Mask );
            // The right shifts are arithmetic and bring in copies of the sign bit, but each step
            // keeps only the low byte, so those copied bits never reach tmp.
            mask >>= 8;
            // tmp2 now holds the first octet in bits 8 to 15 and the second octet in bits 0 to 7.
            tmp2 = ( mask & ( (int) IpDefine.IpOctet1Mask ) ) | ( tmp2 << 8 );
	        mask >>= 8;
	        // tmp holds octets one to three with the first octet highest. The left shift that
	        // follows makes room for the fourth octet in the lowest byte.
	        tmp = ( mask & ( (int) IpDefine.IpOctet1Mask ) ) | ( tmp2 << 8 );
            tmp <<= 8;
            mask >>= 8;
            // After three shifts the fourth octet is in the low byte. It is ORed in as the lowest
            // byte of tmp, which completes the reordered value.
            tmp2 = ( mask & ( (int) IpDefine.IpOctet1Mask ) );
            tmp |= tmp2;
	        //
            int ctr = 0;
	        do
	        {
		        // The bit tested is always the current top bit, because tmp is shifted left one
		        // place on every pass. All 32 bits are examined.
		        if ( ( tmp & int.MinValue ) != nm )
		        { 
			        if ( nm != int.MinValue )
			        {
				        return (int) ChkIpRet.RetMaskBits ; 
			        }
			        nm = 0; 
		        }
		        //
		        tmp <<= 1;
		        ctr++;
	        } while( ctr < 32  );

	        return (int) ChkIpRet.RetOk;
        }
        //
        public static int IpSameNetwork(    //  IP Individual Valid
	        int addr1, 
	        int addr2, 
	        int mask 
        )
        {
	        // Two addresses count as the same network when their AND with the mask is equal. The
	        // mask itself is not validated here.
	        return ( ( addr1 & ( mask ) ) == ( addr2 & ( mask ) ) ) 
		        ? (int) ChkIpRet.RetOk : (int) ChkIpRet.RetDiffNet;
        }
        //
        public static int MailAddrFormat( string addr )
        {
            // This is the result whenever the character test or the '@' count fails. addr must not
            // be null, because Regex.IsMatch throws on null input.
            int rt = (int)ChkRet.RetFormatOther;

            //
            //  Mail Address
            //
            if( Regex.IsMatch( addr, @"^[0-9A-Za-z\._\-@]+$" ) )
            {
                // This allows zero or one '@'. With one '@', it must not be the first or last
                // character. A string with no '@' still returns RetFormatMail. For example, "a@b"
                // passes, while "a@b@c" and "@ab" return RetFormatOther.
                if( 2 > Regex.Matches( addr, "@" ).Count)
                {
                    // With at most one '@', the only test left is that it does not sit at either
                    // end. Dots, underscores and hyphens may appear anywhere and in any number, so
                    // "a..b@c" and "-a@b." both return RetFormatMail.
                    rt = Regex.IsMatch( addr, @"(^@|@$)" ) ? (int)ChkRet.RetFormatOther : (int)ChkRet.RetFormatMail;
                }
            }
            return rt;
        }
        //
        //------------------------------------------------------------------
        //  PUBLIC  - VALIDITY CHECK - RESERVED USER
        //------------------------------------------------------------------
        //==================================================

        public int ReservedUser(        // Reserved User
			        string value
        )
        {
            // The match is exact and case-sensitive against the instance list. The constructor
            // fills that list, and AddReservedUser and RemoveReservedUser change it. A null value
            // matches nothing and returns RetOk.
            int lenListRsvUsr = m_listReservedUser.Count;
            // The count is read once before the loop, and the loop does not change the list.
            for( int lenBuf = 0; lenBuf < lenListRsvUsr; ++ lenBuf )
	        {
		        // The cast requires every element to be a string or null. An element of another
		        // type put in through ReservedUserList makes the cast throw instead of returning a
		        // code.
		        if( value == (string) m_listReservedUser[ lenBuf ] )
		        {
			        return (int) ChkRet.RetUserName;
		        }
	        }
            return (int) ChkRet.RetOk;
        }
        //
        public int AddReservedUser(     // Reserved User
			        string value
        )
        {
            // Names are added without duplicates. Removing a name that is not in the list does
            // nothing, and both methods always return RetOk.
            if( !m_listReservedUser.Contains( value ) )
            {
                // ArrayList.Contains uses Equals, so the duplicate check is exact and
                // case-sensitive, and "Root" is stored alongside "root". A null value is stored
                // once as well. After that, ReservedUser(null) finds it, because null == null, and
                // returns RetUserName.
                m_listReservedUser.Add( value );
            }
            return (int) ChkRet.RetOk;
        }
        public int RemoveReservedUser(  // Reserved User
			        string value
        )
        {
            // ArrayList.Remove deletes only the first element that Equals the value.
            // AddReservedUser refuses duplicates, so one call removes a name completely, unless
            // the same name was added twice through ReservedUserList.
            m_listReservedUser.Remove( value );
	        return (int) ChkRet.RetOk;
        }
        //
        //==================================================
        //
        public bool CheckRegistUserName( 
            string userName, 
            bool ignoreCheckReservedUser
        )
        {
            //  
            if( ! CheckRegistUserName( userName, 5, 14 ) )
            {
                // The format test runs before the reserved names are checked. A name that breaks
                // the rule of 5 to 14 ASCII letters or digits is refused even when
                // ignoreCheckReservedUser is true.
                return false;
            }
            //  
            //  ハードによるチェック除外 //
            //
            if( ignoreCheckReservedUser )
			{
				// With the flag set, the reserved names are skipped completely, so "daemon" and
				// "nd200" return true as long as their format is valid.
				return true;
			}

            // This is a fixed array, separate from m_listReservedUser, so AddReservedUser and
            // RemoveReservedUser do not affect this check.
            string[] reservedUserNames=new string[]{
                "root",
                //
                // FIXED User Names
                //
                "nd200",
                "nd400",
                //
                //  OS Standard
                //
                "bin",                  //  LINUX Standard
                "daemon",               //  LINUX Standard
                "ftp",                  //  LINUX Standard
                "nobody",               //  LINUX Standard
            };
            //
            int ln = reservedUserNames.Length;
            // The format test has already required 5 to 14 characters, so only entries of that
            // length can still match here: "daemon", "nobody", "nd200" and "nd400". Shorter
            // entries such as "root", "bin" and "ftp" were already refused by the length rule.
            for( int ctr = 0; ctr < ln; ctr++ )
			{
				// The comparison is case-sensitive, so "Root" is not rejected here.
				if( 0 == String.Compare( strA: reservedUserNames[ ctr ], strB: userName, ignoreCase: false ) )
				{
					// The first exact match returns false immediately, and later entries are not
					// compared.
					return false;
				}
			}
            //
            return true;
        }
        //
        public bool CheckRegistUserName( string userName, int minLength, int maxLength)
        {
            //  
            if( String.IsNullOrEmpty( userName ) )
            {
                // A null or empty name is refused before minLength and maxLength are examined, so
                // not even a minLength of 0 can accept an empty string.
                return false;
            }
            //
            if( minLength > maxLength )
            {
                // Reversed bounds return false here instead of building a pattern such as {14,5}.
                return false;
            }
            //
            bool Result = true;

            try{
                // Example: 5 and 14 give ^[0-9A-Za-z]{5,14}$. Any Regex exception, such as one
                // from a negative bound, returns false instead of propagating.
                string chkStr = "^[0-9A-Za-z]{"  + minLength + "," + maxLength + "}$";


                // Example with 5 and 14: "admin01" matches, "adm" is too short, and "admin-01"
                // fails on the hyphen. Only ASCII letters and digits count, so an accented letter
                // fails too.
                Result = Regex.IsMatch(userName,chkStr);
            }
            catch
            {
                Result = false;
            }
            return Result;

        }
        //
        //------------------------------------------------------------------
        //  PUBLIC  - VALIDITY CHECK - LOCAL USER NAME USED IN LOCAL SETTING
        //------------------------------------------------------------------
        //==================================================
        public bool CheckRegistUserName(
	        string userName
        )
        {            
            // Unlike the overload that takes ignoreCheckReservedUser, this one never checks a
            // reserved-name list, so "daemon" returns true here.
            return( CheckRegistUserName( userName, 5, 14 ) ) ;
        }
        //
        //------------------------------------------------------------------
        //  PUBLIC  - VALIDITY CHECK - LOCAL PASSWORD USED IN LOCAL SETTING
        //------------------------------------------------------------------
        //==================================================
        public bool CheckRegistPassword(
	        string password
        )
        {
            // Passwords reuse the user-name pattern, with a length of 5 to 8 ASCII letters or
            // digits.
            return( CheckRegistUserName( password, 5, 8 ) );         
        }            

        //
        //------------------------------------------------------------------
        //  PUBLIC  - VALIDITY CHECK - DEVICE ACCESS USER NAME / PASSWORD
        //------------------------------------------------------------------
        //==================================================
        public bool CheckDeviceAccessUserName(
	        string userName
        )
        {
            // Only a null or empty string is rejected. Every other string returns true, whatever
            // characters it contains.
            if( String.IsNullOrEmpty(value: userName ) )
			{
				return false;
			}
            //-...
            try
			{
				int chrIdx;
                bool isContained = false;
                chrIdx = 0;

                foreach( var chrValue in userName )
				{
                    chrIdx = SaCommonDefine.ValidSpecialStringsDeviceAccessUserName.IndexOf( value: chrValue );
                    if( 0 <= chrIdx )
					{
						isContained = true;
						break;
					}
				}

            }//  try     // 何が入っていようがここは通過させる  //
			catch( Exception )
			{
				// Any exception raised while reading the special-character list or scanning the
				// characters is caught and gives false.
				return false;
			}

            return true;

        }
        public bool CheckDeviceAccessPassword(                             

	        string password
        )
        {
            // The password is judged by the same rule as the device-access user name.
            return CheckDeviceAccessUserName (userName: password );
        }
        //
        //------------------------------------------------------------------
        //  PUBLIC  -VALIDITY CHECK - DOMAIN NAME
        //------------------------------------------------------------------
        //==================================================
        //
        public bool CheckDomain(
	        string domainName
        )
        {

            // An empty or null domain returns true, so the field is treated as optional.
            if( String.IsNullOrEmpty( value: domainName ) )
			{
				return true;
			}
            try
			{
                // WebRequest.Create only parses the URI; it sends no request. A host that cannot
                // form a valid http URI throws, and that is reported as false.
                WebRequest.Create( "http://" + domainName );
			}
			catch( System.Exception )
			{
				// Any exception type is caught. Example: "example.com" forms a valid URI and
				// passes, and "a/b" also passes because the slash starts a path after host "a".
				// Text that cannot form a host, such as a name with a space, throws and returns
				// false.
				return false;
			}
            
            return true;
        }//  CheckDomain                                         //
        //                                                      //
        //------------------------------------------------------//
        //  PUBLIC  METHOD - VALIDITY CHECK - SETUP NAME FORMAT //
        //------------------------------------------------------//
        public static int IsSetupNameFormat(    
	        string pathName,
	        ref string[] nameBlock
        )
        {
            bool nt = true;

            if( nt == String.IsNullOrEmpty (pathName ) )
			{
				return (int) ChkRet.RetFormatOther;
			}

            // Only the part after the last backslash is examined. Without a backslash LastIndexOf
            // returns -1, so the whole string is used, and a trailing backslash leaves an empty
            // name.
            int lenOffset = pathName.LastIndexOf( value: "\\" );
            string buffName = pathName.Substring( startIndex: ( lenOffset + 1 ) );

            if( nt == String.IsNullOrEmpty( value: buffName ) )
			{
				return (int) ChkRet.RetFormatOther;
			}

            char[] chSepar = { '_' };                   //
            var splitName = buffName.Split( chSepar );  //

            if ( 3 > splitName.Length )                 //  "FILE NAME", "IP ADDRESS", "PORT" //
			{                                           //
				return (int) ChkRet.RetFormatOther;     //
			}                                           //

            // This checks only the shape of four digit groups; unlike IpFormat, the groups are not
            // limited to 0 to 255.
            if( ! Regex.IsMatch( splitName[ 1 ], @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$" ) )
			{
				return (int) ChkRet.RetFormatOther;
			}

            // This pattern is not anchored, so the third part passes if it contains any digit
            // anywhere.
            if( !Regex.IsMatch( splitName[ 2 ] , @"[0-9]" ) )
			{
				return (int) ChkRet.RetFormatOther;
			}

            // nameBlock is assigned only on success. On every failure path the caller's array is
            // left as it was.
            nameBlock = splitName;

            // RetFormatSetup is returned only after both part tests pass, and by then nameBlock
            // holds every split part. Because the parameter is ref, the caller has to pass a
            // variable that is already assigned.
            return (int) ChkRet.RetFormatSetup;
        }
        //  IsSetupNameFormat                           //
        //                                              //
        //------------------------------------------------------------------
        //  PUBLIC  - SPECIAL FUNCTION
        //------------------------------------------------------------------
        //  CONTAINS JAPANESE CHARACTERS (Kanji flag) OR NOT.
        //==================================================
        public static bool IsContainString(     // String Valid
            eChars chKind,
            string strText
            )
        {
            if (String.IsNullOrEmpty(value: strText))
            {
                return false;
            }

            //
            bool isValid = false;
            // Null or empty text always returns false, before any flag is examined.
            int cmpLen = strText.Length;
            //
            int idx;
            char target;
            // The Kanji bit is tested inside the loop for each character. When the bit is clear
            // every pass continues, and the method returns false after scanning the whole string.
            for (idx = 0; idx < cmpLen; ++idx)
            {
                target = strText[idx];
                //-------------------------------------------------//
                // Search String / KANJI                           //
                //-------------------------------------------------//
                if (0 == ((int)chKind & (int)eChars.Kanji))
                {
                    continue;
                }
                //  ひらがな (0x3040 - 0x309f)
                if ((ushort)(target - 0x3040) <= 0x5f)
                {
                    // char minus int gives an int, and casting to ushort turns a negative
                    // difference into a large value, so one <= test checks both ends of the range.
                    // Example: U+3042 gives 2 and matches. 'A', U+0041, gives a negative
                    // difference that wraps far above 0x5f.
                    isValid = true;
                    break;
                }
                //  カタカナ (0x30a0 - 0x30ff)
                if ((ushort)(target - 0x30a0) <= 0x5f)
                {
                    // 0x30a0 plus 0x5f is 0x30ff, so this range covers U+30A0 to U+30FF, which
                    // includes the prolonged sound mark U+30FC.
                    isValid = true;
                    break;
                }
                //  漢字 (0x4e00 - 0x9fff)
                if ((ushort)(target - 0x4e00) <= 0x51ff)
                {
                    // 0x4e00 plus 0x51ff is 0x9fff, the upper end named in the comment above.
                    // Characters outside the range, such as U+3400 or full-width Latin letters, do
                    // not match.
                    isValid = true;
                    break;
                }
            }//  for
            // The loop stops at the first match, so isValid becomes true as soon as any one
            // character falls in a range; the other characters do not all need to match.
            return isValid;
        }
        //

    //======================================================================//
    //                                                                      //
    //  ENUMERATION LITERALS FOR CheckParam CLASS                           //
    //                                                                      //
    //======================================================================//
    public enum ChkIpFlags
    {
        /// <summary>
        /// Only the bits from Ip to IpGw select sections in IpValid(int, int, int, int). The higher
        /// bits are not read by any of the shown checks.
        /// </summary>
        Dummy = 0,
        /// <summary>
        /// Ip through IpGw are distinct single bits, so any combination can be ORed into chkFlag.
        /// IpValid tests them in a fixed order: Ip, Mask, Gw, IpMask, GwMask, IpGw.
        /// </summary>
        Ip = 1,
        Mask = 2,
        Gw = 4,
        IpMask = 8,
        GwMask = 16,
        IpGw = 32,
        /// <summary>
        /// From AllZero upward each member is again a single bit, named after one of the
        /// single-address checks such as IpAllZero or IpClassD. Those methods take no flag
        /// argument.
        /// </summary>
        AllZero = 256,
        AllOne = 512,
        Oct1Zero = 1024,
        Oct4Zero = 2048,
        Oct4AllOne = 4096,
        ClassD = 8192,
        ClassE = 16384,
        Loopback = 32768,
        LinkLocal = 65536,
        Oct1ZeroOct4AllOne = 131072,
        ClassDOct4Zero = 262144,
        ClassDOct4AllOne = 524288,
        ClassEOct4Zero = 1048576,
        ClassEOct4AllOne = 2097152,

        // ChkDevAddress で使う別名
        CIP_ADDRESS = Ip,
        /// <summary>
        /// These aliases share values with the members above, which C# allows. Enum.ToString on
        /// such a value may return any of the names that share it.
        /// </summary>
        CIP_ZERO = AllZero,
        CIP_ONE = AllOne,
        CIP_OCTET1ZERO = Oct1Zero,
        CIP_OCTET4ZERO = Oct4Zero,
        CIP_OCTET4ONE = Oct4AllOne,
        CIP_OCTET1ZERO_OCTET4ONE = Oct1ZeroOct4AllOne,
        CIP_CLASSD = ClassD,
        CIP_CLASSD_OCTET4ZERO = ClassDOct4Zero,
        CIP_CLASSD_OCTET4ONE = ClassDOct4AllOne,
        CIP_CLASSE = ClassE,
        CIP_CLASSE_OCTET4ZERO = ClassEOct4Zero,
        CIP_CLASSE_OCTET4ONE = ClassEOct4AllOne,
        CIP_LOOPBACK = Loopback,
        CIP_LINKLOCALADDR = LinkLocal,
        /// <summary>
        /// ChkIpFmt_MUST, MASK_IPV4 and CHK_IPV4_ADD_ONLY all equal Ip, so passing any of them to
        /// IpValid runs only the IP section.
        /// </summary>
        ChkIpFmt_MUST = Ip,
        ChkIpHost = AllZero,
        ChkIpBroad = AllOne,
        ChkIpMcast = ClassD,
        ChkIpLoopBack = Loopback,
        ChkIpLinkLocal = LinkLocal,
        MASK_IPV4 = Ip,
        /// <summary>
        /// MASK_UNICAST_ONLY carries two bits, ClassD and ClassE. IpValid reads neither of them.
        /// </summary>
        MASK_UNICAST_ONLY = ClassD | ClassE,
        /// <summary>
        /// Members equal to Dummy are 0. ORing them into a flag set adds nothing, and testing one
        /// of them with &amp; always gives 0.
        /// </summary>
        MASK_ALLOW_EMPTY = Dummy,
        CHK_IPV4_ADD_ONLY = Ip,
        CHK_IPV6_ADD_ONLY = Dummy,
        CHK_LINK_LOCAL_ACCEPT = Dummy,
        CHK_DNS_NAME_ACCEPT = Dummy,
        CHK_MDNS_NAME_ACCEPT = Dummy,
        /// <summary>サーバー等の機器アドレス：書式と全0/全1/先頭0/クラスD,E/ループバック/リンクローカル</summary>
        DEVADD_1 = Ip | AllZero | AllOne | Oct1Zero | ClassD | ClassE | Loopback | LinkLocal,
        /// <summary>書式と全0/全1のみ</summary>
        DEVADD_0 = Ip | AllZero | AllOne,
    }
    //
    public enum ChkIpRet
    {
        /// <summary>
        /// The reason bits occupy the low bits and the field bits the high byte, so one result can
        /// carry one field bit and one reason bit together.
        /// </summary>
        RetOk = 0x00000000,
        /// <summary>
        /// Each reason is a single bit from 0x1 to 0x00100000. A result can be tested for one
        /// reason with &amp;, for example (ret &amp; (int)ChkIpRet.RetClassD) != 0.
        /// </summary>
        RetAll0 = 0x00000001,
        RetAll1 = 0x00000002,
        RetOctet1Zero = 0x00000004,
        RetOctet1ZeroOctet4AllOne = 0x00000008,
        RetClassD = 0x00000010,
        RetClassDOctet4Zero = 0x00000020,
        RetClassDOctet4AllOne = 0x00000040,
        RetClassE = 0x00000080,
        RetClassEOctet4Zero = 0x00000100,
        RetClassEOctet4AllOne = 0x00000200,
        RetLoopBack = 0x00000400,
        RetLinkLocal = 0x00000800,
        RetHostAddrZero = 0x00001000,
        RetHostAddrOne = 0x00002000,
        RetNwAddrZero = 0x00004000,
        RetNwAddrOne = 0x00008000,
        RetMaskBits = 0x00010000,
        RetDiffNet = 0x00020000,
        RetOctet4Zero = 0x00040000,
        RetOctet4One = 0x00080000,
        RetIPv6MultiCast = 0x00100000,
        /// <summary>
        /// IpAddress and IPv6Address share the same value, so the field bit alone does not tell an
        /// IPv4 result from an IPv6 one.
        /// </summary>
        IpAddress = 0x01000000,
        IPv6Address = 0x01000000,
        /// <summary>
        /// The combined sections of IpValid set two field bits at once. IP-mask results carry
        /// IpAddress and SubnetMask, GW-mask results carry Gateway and SubnetMask, and the
        /// IP-gateway result carries IpAddress and Gateway.
        /// </summary>
        SubnetMask = 0x04000000,
        /// <summary>
        /// The reason bits end below 0x01000000 and the field bits sit in the top byte. Masking a
        /// result with 0x00FFFFFF leaves only the reason, and the top byte holds only the fields.
        /// </summary>
        Gateway = 0x08000000,
    }
    //
    public enum ChkRet
    {
        /// <summary>
        /// Unlike ChkIpRet, these codes are plain sequential values, not bit flags, and must not be
        /// OR'd together.
        /// </summary>
        RetOk = 0,
        /// <summary>
        /// ProtocolPortNum and IpFormat(byte[]) return this code when their array argument is null.
        /// </summary>
        ErrorBadParameter = 1,
        RetTimeSeries = 2,
        RetTimeRange = 3,
        RetPortNum = 4,
        /// <summary>
        /// RetFormatV4 through RetFormatOther are the results of the format checks. IpFormat,
        /// IpFormat2, MailAddrFormat and IsSetupNameFormat return values from this range, with
        /// RetFormatOther as their shared failure value.
        /// </summary>
        RetFormatV4 = 5,
        RetFormatV6 = 6,
        RetFormatHost = 7,
        RetFormatMail = 8,
        RetFormatSetup = 9,
        RetFormatOther = 10,
        /// <summary>
        /// ReservedUser returns this code. The bool user-name checks do not use ChkRet.
        /// </summary>
        RetUserName = 11,
        RetFormatFirmFile = 12,
        RetFormatFirmFileContainKanji = 13,
    }
    //
    public enum IpDefine : uint
    {
        /// <summary>
        /// The enum is uint so that the high-byte mask can be written as 0xff000000. Every use
        /// casts to int, and values above int.MaxValue need an unchecked cast.
        /// </summary>
        IpAddrZero = 0x00000000,             // IP ADDRESS “0”
        /// <summary>
        /// As an int this value is -1, which is why the shown checks compare with -1.
        /// </summary>
        IpAddrOne = 0xffffffff,               // IP ADDRESS “1”
        /// <summary>
        /// In the int layout used by the checks, the first octet is the low byte, so 0x000000ff
        /// selects it.
        /// </summary>
        IpOctet1Mask = 0x000000ff,          // Octet 1 Mask 
        /// <summary>
        /// This mask applies to the first octet in the low byte and keeps its top four bits.
        /// </summary>
        IpClassMask = 0x000000f0,
        /// <summary>
        /// With IpClassMask applied, 0xe0 matches first octets 224 to 239.
        /// </summary>
        IpClassD = 0x000000e0,         // Class D
        /// <summary>
        /// This equals IpClassMask itself, so it matches first octets whose top four bits are all
        /// set, from 240 to 255.
        /// </summary>
        IpClassE = 0x000000f0,          // Class E
        /// <summary>
        /// This is compared with the whole first octet, not with the class-masked value.
        /// </summary>
        IpLoopBack = 0x0000007f,               // IP LoopBack Value
        IpOctet2Mask = 0x0000ff00,          // IPv4 Octet 2 Mask 
        IpLinkLocal = 0x0000fea9,         // IPv4 Link Local
        /// <summary>
        /// The fourth octet is the high byte. As an int this mask is negative, so the fourth-octet
        /// tests compare against the unchecked cast and not against 0xff.
        /// </summary>
        IpOctet4Mask = 0xff000000,          // IPv4 Mask Octet 4
    }
    //
    public enum MaximumLen
    {
        Dummy = 0,
        /// <summary>
        /// 4 and 16 are the byte lengths that IpFormat(byte[]) tests for IPv4 and IPv6, where the
        /// same numbers are written as literals.
        /// </summary>
        LenIpv4Addr = 4,
        LenIpv6Addr = 16,
    }
    //
    //------------------------------------------------------------------------//
    //  NETWORK / DATA - RESERVED PORT.                                       //
    //------------------------------------------------------------------------//
    public enum ReservedPort
    {
        /// <summary>
        /// Dummy is 0. A reserved array built from every member therefore includes 0, which changes
        /// nothing, because ProtocolPortNum already rejects 0 through its range test.
        /// </summary>
        Dummy = 0,
        /// <summary>
        /// These are the values to pass to ProtocolPortNum as the reserved list. The order of the
        /// members is irrelevant, because the check is a linear search.
        /// </summary>
        ProtocolFtp = 21,    // FTP         21                                  //
        ProtocolFtpData = 20,    // FTP         20                              //
        ProtocolTelnet = 23,    // Telnet      23                               //
        ProtocolSmtp = 25,    // SMTP        25                                 //
        ProtocolDnsUdp = 42,   // DNS UDP     42                                //
        ProtocolDns = 53,      // DNS         53                                 //
        ProtocolBootpSrv = 67,    // BOOTP       67                              //
        ProtocolBootpClnt = 68,   // BOOTP       68                              //
        ProtocolTftp = 69,     // TFTP       69                                  //
        ProtocolFinger = 79,    // Finger      79                               //
        ProtocolHttp = 80,     // HTTP       80                                  //
        Protocol105 = 105,              // Reserved 105                         //
        ProtocolPop3v3 = 110,    // POP3v3 110                                  //
        ProtocolNtp = 123,    // NTP         123                                //
        ProtocolSnmp = 161,   // SNMP        161                                //
        ProtocolTrap = 162,            // Camera Sends Traps to Port          //
        ProtocolTslSsl = 443,    // TSL/SSL 443                                 //
        ProtocolDhcpv6Clnt = 546, // DHCPv6 client 546                          //
        ProtocolRtsp = 554,    // RTSP       554                                 //
        ProtocolDhcpv6Srv = 547, // DHCPv6 server 547                           //
        ProtocolPop3s = 995,    // POP3S 995                                    //
        /// <summary>
        /// 1818 and the ports listed after it are ordinary members too. ProtocolPortNum refuses
        /// them only when the caller puts them in its array.
        /// </summary>
        ProtocolPanaAlm = 1818,    //  STC  SetAlm                               //
        //
        Protocol10001 = 10001,          // Reserved 10001                       //
        Protocol10002 = 10002,          // Reserved 10002                       //
        Protocol10003 = 10003,          // Reserved 10003                       //
        Protocol10004 = 10004,          // Reserved 10004                       //
        Protocol10005 = 10005,          // Reserved 10005                       //
        Protocol10006 = 10006,          // Reserved 10006                       //
        Protocol10007 = 10007,          // Reserved 10007                       //
        //
        ProtocolEasyIp10667 = 10667,    // EasyIP--Reserved.10667               //
        ProtocolEasyIp10668 = 10668,    // EasyIP--Reserved.10668               //
        ProtocolEasyIp10669 = 10669,    // EasyIP--Reserved.10669               //
        ProtocolEasyIp10670 = 10670,    // EasyIP--Reserved.10670               //
        //
        //  Camera Communications 59000 - 61000
        //
        ProtocolCamera59000 = 59000,
        ProtocolCamera59001 = 59001,
        ProtocolCamera59002 = 59002,
        ProtocolCamera59003 = 59003,
        ProtocolCamera59004 = 59004,
        ProtocolCamera59005 = 59005,
        ProtocolCamera59006 = 59006,
        ProtocolCamera59007 = 59007,
        ProtocolCamera59008 = 59008,
        ProtocolCamera59009 = 59009,
        ProtocolCamera59010 = 59010,
        ProtocolCamera59011 = 59011,
        ProtocolCamera59012 = 59012,
        ProtocolCamera59013 = 59013,
        ProtocolCamera59014 = 59014,
        ProtocolCamera59015 = 59015,
        ProtocolCamera59016 = 59016,
        ProtocolCamera59017 = 59017,
        ProtocolCamera59018 = 59018,
        ProtocolCamera59019 = 59019,
        ProtocolCamera59020 = 59020,
        ProtocolCamera59021 = 59021,
        ProtocolCamera59022 = 59022,
        ProtocolCamera59023 = 59023,
        ProtocolCamera59024 = 59024,
        ProtocolCamera59025 = 59025,
        ProtocolCamera59026 = 59026,
        ProtocolCamera59027 = 59027,
        ProtocolCamera59028 = 59028,
        ProtocolCamera59029 = 59029,
        ProtocolCamera59030 = 59030,
        ProtocolCamera59031 = 59031,
        ProtocolCamera59032 = 59032,
        ProtocolCamera59033 = 59033,
        ProtocolCamera59034 = 59034,
        ProtocolCamera59035 = 59035,
        ProtocolCamera59036 = 59036,
        ProtocolCamera59037 = 59037,
        ProtocolCamera59038 = 59038,
        ProtocolCamera59039 = 59039,
        ProtocolCamera59040 = 59040,
        ProtocolCamera59041 = 59041,
        ProtocolCamera59042 = 59042,
        ProtocolCamera59043 = 59043,
        ProtocolCamera59044 = 59044,
        ProtocolCamera59045 = 59045,
        ProtocolCamera59046 = 59046,
        ProtocolCamera59047 = 59047,
        ProtocolCamera59048 = 59048,
        ProtocolCamera59049 = 59049,
        ProtocolCamera59050 = 59050,
        ProtocolCamera59051 = 59051,
        ProtocolCamera59052 = 59052,
        ProtocolCamera59053 = 59053,
        ProtocolCamera59054 = 59054,
        ProtocolCamera59055 = 59055,
        ProtocolCamera59056 = 59056,
        ProtocolCamera59057 = 59057,
        ProtocolCamera59058 = 59058,
        ProtocolCamera59059 = 59059,
        ProtocolCamera59060 = 59060,
        ProtocolCamera59061 = 59061,
        ProtocolCamera59062 = 59062,
        ProtocolCamera59063 = 59063,
        ProtocolCamera59064 = 59064,
        ProtocolCamera59065 = 59065,
        ProtocolCamera59066 = 59066,
        ProtocolCamera59067 = 59067,
        ProtocolCamera59068 = 59068,
        ProtocolCamera59069 = 59069,
        ProtocolCamera59070 = 59070,
        ProtocolCamera59071 = 59071,
        ProtocolCamera59072 = 59072,
        ProtocolCamera59073 = 59073,
        ProtocolCamera59074 = 59074,
        ProtocolCamera59075 = 59075,
        ProtocolCamera59076 = 59076,
        ProtocolCamera59077 = 59077,
        ProtocolCamera59078 = 59078,
        ProtocolCamera59079 = 59079,
        ProtocolCamera59080 = 59080,
        ProtocolCamera59081 = 59081,
        ProtocolCamera59082 = 59082,
        ProtocolCamera59083 = 59083,
        ProtocolCamera59084 = 59084,
        ProtocolCamera59085 = 59085,
        ProtocolCamera59086 = 59086,
        ProtocolCamera59087 = 59087,
        ProtocolCamera59088 = 59088,
        ProtocolCamera59089 = 59089,
        ProtocolCamera59090 = 59090,
        ProtocolCamera59091 = 59091,
        ProtocolCamera59092 = 59092,
        ProtocolCamera59093 = 59093,
        ProtocolCamera59094 = 59094,
        ProtocolCamera59095 = 59095,
        ProtocolCamera59096 = 59096,
        ProtocolCamera59097 = 59097,
        ProtocolCamera59098 = 59098,
        ProtocolCamera59099 = 59099,
        ProtocolCamera59100 = 59100,
        ProtocolCamera59101 = 59101,
        ProtocolCamera59102 = 59102,
        ProtocolCamera59103 = 59103,
        ProtocolCamera59104 = 59104,
        ProtocolCamera59105 = 59105,
        ProtocolCamera59106 = 59106,
        ProtocolCamera59107 = 59107,
        ProtocolCamera59108 = 59108,
        ProtocolCamera59109 = 59109,
        ProtocolCamera59110 = 59110,
        ProtocolCamera59111 = 59111,
        ProtocolCamera59112 = 59112,
        ProtocolCamera59113 = 59113,
        ProtocolCamera59114 = 59114,
        ProtocolCamera59115 = 59115,
        ProtocolCamera59116 = 59116,
        ProtocolCamera59117 = 59117,
        ProtocolCamera59118 = 59118,
        ProtocolCamera59119 = 59119,
        ProtocolCamera59120 = 59120,
        ProtocolCamera59121 = 59121,
        ProtocolCamera59122 = 59122,
        ProtocolCamera59123 = 59123,
        ProtocolCamera59124 = 59124,
        ProtocolCamera59125 = 59125,
        ProtocolCamera59126 = 59126,
        ProtocolCamera59127 = 59127,
        ProtocolCamera59128 = 59128,
        ProtocolCamera59129 = 59129,
        ProtocolCamera59130 = 59130,
        ProtocolCamera59131 = 59131,
        ProtocolCamera59132 = 59132,
        ProtocolCamera59133 = 59133,
        ProtocolCamera59134 = 59134,
        ProtocolCamera59135 = 59135,
        ProtocolCamera59136 = 59136,
        ProtocolCamera59137 = 59137,
        ProtocolCamera59138 = 59138,
        ProtocolCamera59139 = 59139,
        ProtocolCamera59140 = 59140,
        ProtocolCamera59141 = 59141,
        ProtocolCamera59142 = 59142,
        ProtocolCamera59143 = 59143,
        ProtocolCamera59144 = 59144,
        ProtocolCamera59145 = 59145,
        ProtocolCamera59146 = 59146,
        ProtocolCamera59147 = 59147,
        ProtocolCamera59148 = 59148,
        ProtocolCamera59149 = 59149,
        ProtocolCamera59150 = 59150,
        ProtocolCamera59151 = 59151,
        ProtocolCamera59152 = 59152,
        ProtocolCamera59153 = 59153,
        ProtocolCamera59154 = 59154,
        ProtocolCamera59155 = 59155,
        ProtocolCamera59156 = 59156,
        ProtocolCamera59157 = 59157,
        ProtocolCamera59158 = 59158,
        ProtocolCamera59159 = 59159,
        ProtocolCamera59160 = 59160,
        ProtocolCamera59161 = 59161,
        ProtocolCamera59162 = 59162,
        ProtocolCamera59163 = 59163,
        ProtocolCamera59164 = 59164,
        ProtocolCamera59165 = 59165,
        ProtocolCamera59166 = 59166,
        ProtocolCamera59167 = 59167,
        ProtocolCamera59168 = 59168,
        ProtocolCamera59169 = 59169,
        ProtocolCamera59170 = 59170,
        ProtocolCamera59171 = 59171,
        ProtocolCamera59172 = 59172,
        ProtocolCamera59173 = 59173,
        ProtocolCamera59174 = 59174,
        ProtocolCamera59175 = 59175,
        ProtocolCamera59176 = 59176,
        ProtocolCamera59177 = 59177,
        ProtocolCamera59178 = 59178,
        ProtocolCamera59179 = 59179,
        ProtocolCamera59180 = 59180,
        ProtocolCamera59181 = 59181,
        ProtocolCamera59182 = 59182,
        ProtocolCamera59183 = 59183,
        ProtocolCamera59184 = 59184,
        ProtocolCamera59185 = 59185,
        ProtocolCamera59186 = 59186,
        ProtocolCamera59187 = 59187,
        ProtocolCamera59188 = 59188,
        ProtocolCamera59189 = 59189,
        ProtocolCamera59190 = 59190,
        ProtocolCamera59191 = 59191,
        ProtocolCamera59192 = 59192,
        ProtocolCamera59193 = 59193,
        ProtocolCamera59194 = 59194,
        ProtocolCamera59195 = 59195,
        ProtocolCamera59196 = 59196,
        ProtocolCamera59197 = 59197,
        ProtocolCamera59198 = 59198,
        ProtocolCamera59199 = 59199,
        ProtocolCamera59200 = 59200,
        ProtocolCamera59201 = 59201,
        ProtocolCamera59202 = 59202,
        ProtocolCamera59203 = 59203,
        ProtocolCamera59204 = 59204,
        ProtocolCamera59205 = 59205,
        ProtocolCamera59206 = 59206,
        ProtocolCamera59207 = 59207,
        ProtocolCamera59208 = 59208,
        ProtocolCamera59209 = 59209,
        ProtocolCamera59210 = 59210,
        ProtocolCamera59211 = 59211,
        ProtocolCamera59212 = 59212,
        ProtocolCamera59213 = 59213,
        ProtocolCamera59214 = 59214,
        ProtocolCamera59215 = 59215,
        ProtocolCamera59216 = 59216,
        ProtocolCamera59217 = 59217,
        ProtocolCamera59218 = 59218,
        ProtocolCamera59219 = 59219,
        ProtocolCamera59220 = 59220,
        ProtocolCamera59221 = 59221,
        ProtocolCamera59222 = 59222,
        ProtocolCamera59223 = 59223,
        ProtocolCamera59224 = 59224,
        ProtocolCamera59225 = 59225,
        ProtocolCamera59226 = 59226,
        ProtocolCamera59227 = 59227,
        ProtocolCamera59228 = 59228,
        ProtocolCamera59229 = 59229,
        ProtocolCamera59230 = 59230,
        ProtocolCamera59231 = 59231,
        ProtocolCamera59232 = 59232,
        ProtocolCamera59233 = 59233,
        ProtocolCamera59234 = 59234,
        ProtocolCamera59235 = 59235,
        ProtocolCamera59236 = 59236,
        ProtocolCamera59237 = 59237,
        ProtocolCamera59238 = 59238,
        ProtocolCamera59239 = 59239,
        ProtocolCamera59240 = 59240,
        ProtocolCamera59241 = 59241,
        ProtocolCamera59242 = 59242,
        ProtocolCamera59243 = 59243,
        ProtocolCamera59244 = 59244,
        ProtocolCamera59245 = 59245,
        ProtocolCamera59246 = 59246,
        ProtocolCamera59247 = 59247,
        ProtocolCamera59248 = 59248,
        ProtocolCamera59249 = 59249,
        ProtocolCamera59250 = 59250,
        ProtocolCamera59251 = 59251,
        ProtocolCamera59252 = 59252,
        ProtocolCamera59253 = 59253,
        ProtocolCamera59254 = 59254,
        ProtocolCamera59255 = 59255,
        ProtocolCamera59256 = 59256,
        ProtocolCamera59257 = 59257,
        ProtocolCamera59258 = 59258,
        ProtocolCamera59259 = 59259,
        ProtocolCamera59260 = 59260,
        ProtocolCamera59261 = 59261,
        ProtocolCamera59262 = 59262,
        ProtocolCamera59263 = 59263,
        ProtocolCamera59264 = 59264,
        ProtocolCamera59265 = 59265,
        ProtocolCamera59266 = 59266,
        ProtocolCamera59267 = 59267,
        ProtocolCamera59268 = 59268,
        ProtocolCamera59269 = 59269,
        ProtocolCamera59270 = 59270,
        ProtocolCamera59271 = 59271,
        ProtocolCamera59272 = 59272,
        ProtocolCamera59273 = 59273,
        ProtocolCamera59274 = 59274,
        ProtocolCamera59275 = 59275,
        ProtocolCamera59276 = 59276,
        ProtocolCamera59277 = 59277,
        ProtocolCamera59278 = 59278,
        ProtocolCamera59279 = 59279,
        ProtocolCamera59280 = 59280,
        ProtocolCamera59281 = 59281,
        ProtocolCamera59282 = 59282,
        ProtocolCamera59283 = 59283,
        ProtocolCamera59284 = 59284,
        ProtocolCamera59285 = 59285,
        ProtocolCamera59286 = 59286,
        ProtocolCamera59287 = 59287,
        ProtocolCamera59288 = 59288,
        ProtocolCamera59289 = 59289,
        ProtocolCamera59290 = 59290,
        ProtocolCamera59291 = 59291,
        ProtocolCamera59292 = 59292,
        ProtocolCamera59293 = 59293,
        ProtocolCamera59294 = 59294,
        ProtocolCamera59295 = 59295,
        ProtocolCamera59296 = 59296,
        ProtocolCamera59297 = 59297,
        ProtocolCamera59298 = 59298,
        ProtocolCamera59299 = 59299,
        ProtocolCamera59300 = 59300,
        ProtocolCamera59301 = 59301,
        ProtocolCamera59302 = 59302,
        ProtocolCamera59303 = 59303,
        ProtocolCamera59304 = 59304,
        ProtocolCamera59305 = 59305,
        ProtocolCamera59306 = 59306,
        ProtocolCamera59307 = 59307,
        ProtocolCamera59308 = 59308,
        ProtocolCamera59309 = 59309,
        ProtocolCamera59310 = 59310,
        ProtocolCamera59311 = 59311,
        ProtocolCamera59312 = 59312,
        ProtocolCamera59313 = 59313,
        ProtocolCamera59314 = 59314,
        ProtocolCamera59315 = 59315,
        ProtocolCamera59316 = 59316,
        ProtocolCamera59317 = 59317,
        ProtocolCamera59318 = 59318,
        ProtocolCamera59319 = 59319,
        ProtocolCamera59320 = 59320,
        ProtocolCamera59321 = 59321,
        ProtocolCamera59322 = 59322,
        ProtocolCamera59323 = 59323,
        ProtocolCamera59324 = 59324,
        ProtocolCamera59325 = 59325,
        ProtocolCamera59326 = 59326,
        ProtocolCamera59327 = 59327,
        ProtocolCamera59328 = 59328,
        ProtocolCamera59329 = 59329,
        ProtocolCamera59330 = 59330,
        ProtocolCamera59331 = 59331,
        ProtocolCamera59332 = 59332,
        ProtocolCamera59333 = 59333,
        ProtocolCamera59334 = 59334,
        ProtocolCamera59335 = 59335,
        ProtocolCamera59336 = 59336,
        ProtocolCamera59337 = 59337,
        ProtocolCamera59338 = 59338,
        ProtocolCamera59339 = 59339,
        ProtocolCamera59340 = 59340,
        ProtocolCamera59341 = 59341,
        ProtocolCamera59342 = 59342,
        ProtocolCamera59343 = 59343,
        ProtocolCamera59344 = 59344,
        ProtocolCamera59345 = 59345,
        ProtocolCamera59346 = 59346,
        ProtocolCamera59347 = 59347,
        ProtocolCamera59348 = 59348,
        ProtocolCamera59349 = 59349,
        ProtocolCamera59350 = 59350,
        ProtocolCamera59351 = 59351,
        ProtocolCamera59352 = 59352,
        ProtocolCamera59353 = 59353,
        ProtocolCamera59354 = 59354,
        ProtocolCamera59355 = 59355,
        ProtocolCamera59356 = 59356,
        ProtocolCamera59357 = 59357,
        ProtocolCamera59358 = 59358,
        ProtocolCamera59359 = 59359,
        ProtocolCamera59360 = 59360,
        ProtocolCamera59361 = 59361,
        ProtocolCamera59362 = 59362,
        ProtocolCamera59363 = 59363,
        ProtocolCamera59364 = 59364,
        ProtocolCamera59365 = 59365,
        ProtocolCamera59366 = 59366,
        ProtocolCamera59367 = 59367,
        ProtocolCamera59368 = 59368,
        ProtocolCamera59369 = 59369,
        ProtocolCamera59370 = 59370,
        ProtocolCamera59371 = 59371,
        ProtocolCamera59372 = 59372,
        ProtocolCamera59373 = 59373,
        ProtocolCamera59374 = 59374,
        ProtocolCamera59375 = 59375,
        ProtocolCamera59376 = 59376,
        ProtocolCamera59377 = 59377,
        ProtocolCamera59378 = 59378,
        ProtocolCamera59379 = 59379,
        ProtocolCamera59380 = 59380,
        ProtocolCamera59381 = 59381,
        ProtocolCamera59382 = 59382,
        ProtocolCamera59383 = 59383,
        ProtocolCamera59384 = 59384,
        ProtocolCamera59385 = 59385,
        ProtocolCamera59386 = 59386,
        ProtocolCamera59387 = 59387,
        ProtocolCamera59388 = 59388,
        ProtocolCamera59389 = 59389,
        ProtocolCamera59390 = 59390,
        ProtocolCamera59391 = 59391,
        ProtocolCamera59392 = 59392,
        ProtocolCamera59393 = 59393,
        ProtocolCamera59394 = 59394,
        ProtocolCamera59395 = 59395,
        ProtocolCamera59396 = 59396,
        ProtocolCamera59397 = 59397,
        ProtocolCamera59398 = 59398,
        ProtocolCamera59399 = 59399,
        ProtocolCamera59400 = 59400,
        ProtocolCamera59401 = 59401,
        ProtocolCamera59402 = 59402,
        ProtocolCamera59403 = 59403,
        ProtocolCamera59404 = 59404,
        ProtocolCamera59405 = 59405,
        ProtocolCamera59406 = 59406,
        ProtocolCamera59407 = 59407,
        ProtocolCamera59408 = 59408,
        ProtocolCamera59409 = 59409,
        ProtocolCamera59410 = 59410,
        ProtocolCamera59411 = 59411,
        ProtocolCamera59412 = 59412,
        ProtocolCamera59413 = 59413,
        ProtocolCamera59414 = 59414,
        ProtocolCamera59415 = 59415,
        ProtocolCamera59416 = 59416,
        ProtocolCamera59417 = 59417,
        ProtocolCamera59418 = 59418,
        ProtocolCamera59419 = 59419,
        ProtocolCamera59420 = 59420,
        ProtocolCamera59421 = 59421,
        ProtocolCamera59422 = 59422,
        ProtocolCamera59423 = 59423,
        ProtocolCamera59424 = 59424,
        ProtocolCamera59425 = 59425,
        ProtocolCamera59426 = 59426,
        ProtocolCamera59427 = 59427,
        ProtocolCamera59428 = 59428,
        ProtocolCamera59429 = 59429,
        ProtocolCamera59430 = 59430,
        ProtocolCamera59431 = 59431,
        ProtocolCamera59432 = 59432,
        ProtocolCamera59433 = 59433,
        ProtocolCamera59434 = 59434,
        ProtocolCamera59435 = 59435,
        ProtocolCamera59436 = 59436,
        ProtocolCamera59437 = 59437,
        ProtocolCamera59438 = 59438,
        ProtocolCamera59439 = 59439,
        ProtocolCamera59440 = 59440,
        ProtocolCamera59441 = 59441,
        ProtocolCamera59442 = 59442,
        ProtocolCamera59443 = 59443,
        ProtocolCamera59444 = 59444,
        ProtocolCamera59445 = 59445,
        ProtocolCamera59446 = 59446,
        ProtocolCamera59447 = 59447,
        ProtocolCamera59448 = 59448,
        ProtocolCamera59449 = 59449,
        ProtocolCamera59450 = 59450,
        ProtocolCamera59451 = 59451,
        ProtocolCamera59452 = 59452,
        ProtocolCamera59453 = 59453,
        ProtocolCamera59454 = 59454,
        ProtocolCamera59455 = 59455,
        ProtocolCamera59456 = 59456,
        ProtocolCamera59457 = 59457,
        ProtocolCamera59458 = 59458,
        ProtocolCamera59459 = 59459,
        ProtocolCamera59460 = 59460,
        ProtocolCamera59461 = 59461,
        ProtocolCamera59462 = 59462,
        ProtocolCamera59463 = 59463,
        ProtocolCamera59464 = 59464,
        ProtocolCamera59465 = 59465,
        ProtocolCamera59466 = 59466,
        ProtocolCamera59467 = 59467,
        ProtocolCamera59468 = 59468,
        ProtocolCamera59469 = 59469,
        ProtocolCamera59470 = 59470,
        ProtocolCamera59471 = 59471,
        ProtocolCamera59472 = 59472,
        ProtocolCamera59473 = 59473,
        ProtocolCamera59474 = 59474,
        ProtocolCamera59475 = 59475,
        ProtocolCamera59476 = 59476,
        ProtocolCamera59477 = 59477,
        ProtocolCamera59478 = 59478,
        ProtocolCamera59479 = 59479,
        ProtocolCamera59480 = 59480,
        ProtocolCamera59481 = 59481,
        ProtocolCamera59482 = 59482,
        ProtocolCamera59483 = 59483,
        ProtocolCamera59484 = 59484,
        ProtocolCamera59485 = 59485,
        ProtocolCamera59486 = 59486,
        ProtocolCamera59487 = 59487,
        ProtocolCamera59488 = 59488,
        ProtocolCamera59489 = 59489,
        ProtocolCamera59490 = 59490,
        ProtocolCamera59491 = 59491,
        ProtocolCamera59492 = 59492,
        ProtocolCamera59493 = 59493,
        ProtocolCamera59494 = 59494,
        ProtocolCamera59495 = 59495,
        ProtocolCamera59496 = 59496,
        ProtocolCamera59497 = 59497,
        ProtocolCamera59498 = 59498,
        ProtocolCamera59499 = 59499,
        ProtocolCamera59500 = 59500,
        ProtocolCamera59501 = 59501,
        ProtocolCamera59502 = 59502,
        ProtocolCamera59503 = 59503,
        ProtocolCamera59504 = 59504,
        ProtocolCamera59505 = 59505,
        ProtocolCamera59506 = 59506,
        ProtocolCamera59507 = 59507,
        ProtocolCamera59508 = 59508,
        ProtocolCamera59509 = 59509,
        ProtocolCamera59510 = 59510,
        ProtocolCamera59511 = 59511,
        ProtocolCamera59512 = 59512,
        ProtocolCamera59513 = 59513,
        ProtocolCamera59514 = 59514,
        ProtocolCamera59515 = 59515,
        ProtocolCamera59516 = 59516,
        ProtocolCamera59517 = 59517,
        ProtocolCamera59518 = 59518,
        ProtocolCamera59519 = 59519,
        ProtocolCamera59520 = 59520,
        ProtocolCamera59521 = 59521,
        ProtocolCamera59522 = 59522,
        ProtocolCamera59523 = 59523,
        ProtocolCamera59524 = 59524,
        ProtocolCamera59525 = 59525,
        ProtocolCamera59526 = 59526,
        ProtocolCamera59527 = 59527,
        ProtocolCamera59528 = 59528,
        ProtocolCamera59529 = 59529,
        ProtocolCamera59530 = 59530,
        ProtocolCamera59531 = 59531,
        ProtocolCamera59532 = 59532,
        ProtocolCamera59533 = 59533,
        ProtocolCamera59534 = 59534,
        ProtocolCamera59535 = 59535,
        ProtocolCamera59536 = 59536,
        ProtocolCamera59537 = 59537,
        ProtocolCamera59538 = 59538,
        ProtocolCamera59539 = 59539,
        ProtocolCamera59540 = 59540,
        ProtocolCamera59541 = 59541,
        ProtocolCamera59542 = 59542,
        ProtocolCamera59543 = 59543,
        ProtocolCamera59544 = 59544,
        ProtocolCamera59545 = 59545,
        ProtocolCamera59546 = 59546,
        ProtocolCamera59547 = 59547,
        ProtocolCamera59548 = 59548,
        ProtocolCamera59549 = 59549,
        ProtocolCamera59550 = 59550,
        ProtocolCamera59551 = 59551,
        ProtocolCamera59552 = 59552,
        ProtocolCamera59553 = 59553,
        ProtocolCamera59554 = 59554,
        ProtocolCamera59555 = 59555,
        ProtocolCamera59556 = 59556,
        ProtocolCamera59557 = 59557,
        ProtocolCamera59558 = 59558,
        ProtocolCamera59559 = 59559,
        ProtocolCamera59560 = 59560,
        ProtocolCamera59561 = 59561,
        ProtocolCamera59562 = 59562,
        ProtocolCamera59563 = 59563,
        ProtocolCamera59564 = 59564,
        ProtocolCamera59565 = 59565,
        ProtocolCamera59566 = 59566,
        ProtocolCamera59567 = 59567,
        ProtocolCamera59568 = 59568,
        ProtocolCamera59569 = 59569,
        ProtocolCamera59570 = 59570,
        ProtocolCamera59571 = 59571,
        ProtocolCamera59572 = 59572,
        ProtocolCamera59573 = 59573,
        ProtocolCamera59574 = 59574,
        ProtocolCamera59575 = 59575,
        ProtocolCamera59576 = 59576,
        ProtocolCamera59577 = 59577,
        ProtocolCamera59578 = 59578,
        ProtocolCamera59579 = 59579,
        ProtocolCamera59580 = 59580,
        ProtocolCamera59581 = 59581,
        ProtocolCamera59582 = 59582,
        ProtocolCamera59583 = 59583,
        ProtocolCamera59584 = 59584,
        ProtocolCamera59585 = 59585,
        ProtocolCamera59586 = 59586,
        ProtocolCamera59587 = 59587,
        ProtocolCamera59588 = 59588,
        ProtocolCamera59589 = 59589,
        ProtocolCamera59590 = 59590,
        ProtocolCamera59591 = 59591,
        ProtocolCamera59592 = 59592,
        ProtocolCamera59593 = 59593,
        ProtocolCamera59594 = 59594,
        ProtocolCamera59595 = 59595,
        ProtocolCamera59596 = 59596,
        ProtocolCamera59597 = 59597,
        ProtocolCamera59598 = 59598,
        ProtocolCamera59599 = 59599,
        ProtocolCamera59600 = 59600,
        ProtocolCamera59601 = 59601,
        ProtocolCamera59602 = 59602,
        ProtocolCamera59603 = 59603,
        ProtocolCamera59604 = 59604,
        ProtocolCamera59605 = 59605,
        ProtocolCamera59606 = 59606,
        ProtocolCamera59607 = 59607,
        ProtocolCamera59608 = 59608,
        ProtocolCamera59609 = 59609,
        ProtocolCamera59610 = 59610,
        ProtocolCamera59611 = 59611,
        ProtocolCamera59612 = 59612,
        ProtocolCamera59613 = 59613,
        ProtocolCamera59614 = 59614,
        ProtocolCamera59615 = 59615,
        ProtocolCamera59616 = 59616,
        ProtocolCamera59617 = 59617,
        ProtocolCamera59618 = 59618,
        ProtocolCamera59619 = 59619,
        ProtocolCamera59620 = 59620,
        ProtocolCamera59621 = 59621,
        ProtocolCamera59622 = 59622,
        ProtocolCamera59623 = 59623,
        ProtocolCamera59624 = 59624,
        ProtocolCamera59625 = 59625,
        ProtocolCamera59626 = 59626,
        ProtocolCamera59627 = 59627,
        ProtocolCamera59628 = 59628,
        ProtocolCamera59629 = 59629,
        ProtocolCamera59630 = 59630,
        ProtocolCamera59631 = 59631,
        ProtocolCamera59632 = 59632,
        ProtocolCamera59633 = 59633,
        ProtocolCamera59634 = 59634,
        ProtocolCamera59635 = 59635,
        ProtocolCamera59636 = 59636,
        ProtocolCamera59637 = 59637,
        ProtocolCamera59638 = 59638,
        ProtocolCamera59639 = 59639,
        ProtocolCamera59640 = 59640,
        ProtocolCamera59641 = 59641,
        ProtocolCamera59642 = 59642,
        ProtocolCamera59643 = 59643,
        ProtocolCamera59644 = 59644,
        ProtocolCamera59645 = 59645,
        ProtocolCamera59646 = 59646,
        ProtocolCamera59647 = 59647,
        ProtocolCamera59648 = 59648,
        ProtocolCamera59649 = 59649,
        ProtocolCamera59650 = 59650,
        ProtocolCamera59651 = 59651,
        ProtocolCamera59652 = 59652,
        ProtocolCamera59653 = 59653,
        ProtocolCamera59654 = 59654,
        ProtocolCamera59655 = 59655,
        ProtocolCamera59656 = 59656,
        ProtocolCamera59657 = 59657,
        ProtocolCamera59658 = 59658,
        ProtocolCamera59659 = 59659,
        ProtocolCamera59660 = 59660,
        ProtocolCamera59661 = 59661,
        ProtocolCamera59662 = 59662,
        ProtocolCamera59663 = 59663,
        ProtocolCamera59664 = 59664,
        ProtocolCamera59665 = 59665,
        ProtocolCamera59666 = 59666,
        ProtocolCamera59667 = 59667,
        ProtocolCamera59668 = 59668,
        ProtocolCamera59669 = 59669,
        ProtocolCamera59670 = 59670,
        ProtocolCamera59671 = 59671,
        ProtocolCamera59672 = 59672,
        ProtocolCamera59673 = 59673,
        ProtocolCamera59674 = 59674,
        ProtocolCamera59675 = 59675,
        ProtocolCamera59676 = 59676,
        ProtocolCamera59677 = 59677,
        ProtocolCamera59678 = 59678,
        ProtocolCamera59679 = 59679,
        ProtocolCamera59680 = 59680,
        ProtocolCamera59681 = 59681,
        ProtocolCamera59682 = 59682,
        ProtocolCamera59683 = 59683,
        ProtocolCamera59684 = 59684,
        ProtocolCamera59685 = 59685,
        ProtocolCamera59686 = 59686,
        ProtocolCamera59687 = 59687,
        ProtocolCamera59688 = 59688,
        ProtocolCamera59689 = 59689,
        ProtocolCamera59690 = 59690,
        ProtocolCamera59691 = 59691,
        ProtocolCamera59692 = 59692,
        ProtocolCamera59693 = 59693,
        ProtocolCamera59694 = 59694,
        ProtocolCamera59695 = 59695,
        ProtocolCamera59696 = 59696,
        ProtocolCamera59697 = 59697,
        ProtocolCamera59698 = 59698,
        ProtocolCamera59699 = 59699,
        ProtocolCamera59700 = 59700,
        ProtocolCamera59701 = 59701,
        ProtocolCamera59702 = 59702,
        ProtocolCamera59703 = 59703,
        ProtocolCamera59704 = 59704,
        ProtocolCamera59705 = 59705,
        ProtocolCamera59706 = 59706,
        ProtocolCamera59707 = 59707,
        ProtocolCamera59708 = 59708,
        ProtocolCamera59709 = 59709,
        ProtocolCamera59710 = 59710,
        ProtocolCamera59711 = 59711,
        ProtocolCamera59712 = 59712,
        ProtocolCamera59713 = 59713,
        ProtocolCamera59714 = 59714,
        ProtocolCamera59715 = 59715,
        ProtocolCamera59716 = 59716,
        ProtocolCamera59717 = 59717,
        ProtocolCamera59718 = 59718,
        ProtocolCamera59719 = 59719,
        ProtocolCamera59720 = 59720,
        ProtocolCamera59721 = 59721,
        ProtocolCamera59722 = 59722,
        ProtocolCamera59723 = 59723,
        ProtocolCamera59724 = 59724,
        ProtocolCamera59725 = 59725,
        ProtocolCamera59726 = 59726,
        ProtocolCamera59727 = 59727,
        ProtocolCamera59728 = 59728,
        ProtocolCamera59729 = 59729,
        ProtocolCamera59730 = 59730,
        ProtocolCamera59731 = 59731,
        ProtocolCamera59732 = 59732,
        ProtocolCamera59733 = 59733,
        ProtocolCamera59734 = 59734,
        ProtocolCamera59735 = 59735,
        ProtocolCamera59736 = 59736,
        ProtocolCamera59737 = 59737,
        ProtocolCamera59738 = 59738,
        ProtocolCamera59739 = 59739,
        ProtocolCamera59740 = 59740,
        ProtocolCamera59741 = 59741,
        ProtocolCamera59742 = 59742,
        ProtocolCamera59743 = 59743,
        ProtocolCamera59744 = 59744,
        ProtocolCamera59745 = 59745,
        ProtocolCamera59746 = 59746,
        ProtocolCamera59747 = 59747,
        ProtocolCamera59748 = 59748,
        ProtocolCamera59749 = 59749,
        ProtocolCamera59750 = 59750,
        ProtocolCamera59751 = 59751,
        ProtocolCamera59752 = 59752,
        ProtocolCamera59753 = 59753,
        ProtocolCamera59754 = 59754,
        ProtocolCamera59755 = 59755,
        ProtocolCamera59756 = 59756,
        ProtocolCamera59757 = 59757,
        ProtocolCamera59758 = 59758,
        ProtocolCamera59759 = 59759,
        ProtocolCamera59760 = 59760,
        ProtocolCamera59761 = 59761,
        ProtocolCamera59762 = 59762,
        ProtocolCamera59763 = 59763,
        ProtocolCamera59764 = 59764,
        ProtocolCamera59765 = 59765,
        ProtocolCamera59766 = 59766,
        ProtocolCamera59767 = 59767,
        ProtocolCamera59768 = 59768,
        ProtocolCamera59769 = 59769,
        ProtocolCamera59770 = 59770,
        ProtocolCamera59771 = 59771,
        ProtocolCamera59772 = 59772,
        ProtocolCamera59773 = 59773,
        ProtocolCamera59774 = 59774,
        ProtocolCamera59775 = 59775,
        ProtocolCamera59776 = 59776,
        ProtocolCamera59777 = 59777,
        ProtocolCamera59778 = 59778,
        ProtocolCamera59779 = 59779,
        ProtocolCamera59780 = 59780,
        ProtocolCamera59781 = 59781,
        ProtocolCamera59782 = 59782,
        ProtocolCamera59783 = 59783,
        ProtocolCamera59784 = 59784,
        ProtocolCamera59785 = 59785,
        ProtocolCamera59786 = 59786,
        ProtocolCamera59787 = 59787,
        ProtocolCamera59788 = 59788,
        ProtocolCamera59789 = 59789,
        ProtocolCamera59790 = 59790,
        ProtocolCamera59791 = 59791,
        ProtocolCamera59792 = 59792,
        ProtocolCamera59793 = 59793,
        ProtocolCamera59794 = 59794,
        ProtocolCamera59795 = 59795,
        ProtocolCamera59796 = 59796,
        ProtocolCamera59797 = 59797,
        ProtocolCamera59798 = 59798,
        ProtocolCamera59799 = 59799,
        ProtocolCamera59800 = 59800,
        ProtocolCamera59801 = 59801,
        ProtocolCamera59802 = 59802,
        ProtocolCamera59803 = 59803,
        ProtocolCamera59804 = 59804,
        ProtocolCamera59805 = 59805,
        ProtocolCamera59806 = 59806,
        ProtocolCamera59807 = 59807,
        ProtocolCamera59808 = 59808,
        ProtocolCamera59809 = 59809,
        ProtocolCamera59810 = 59810,
        ProtocolCamera59811 = 59811,
        ProtocolCamera59812 = 59812,
        ProtocolCamera59813 = 59813,
        ProtocolCamera59814 = 59814,
        ProtocolCamera59815 = 59815,
        ProtocolCamera59816 = 59816,
        ProtocolCamera59817 = 59817,
        ProtocolCamera59818 = 59818,
        ProtocolCamera59819 = 59819,
        ProtocolCamera59820 = 59820,
        ProtocolCamera59821 = 59821,
        ProtocolCamera59822 = 59822,
        ProtocolCamera59823 = 59823,
        ProtocolCamera59824 = 59824,
        ProtocolCamera59825 = 59825,
        ProtocolCamera59826 = 59826,
        ProtocolCamera59827 = 59827,
        ProtocolCamera59828 = 59828,
        ProtocolCamera59829 = 59829,
        ProtocolCamera59830 = 59830,
        ProtocolCamera59831 = 59831,
        ProtocolCamera59832 = 59832,
        ProtocolCamera59833 = 59833,
        ProtocolCamera59834 = 59834,
        ProtocolCamera59835 = 59835,
        ProtocolCamera59836 = 59836,
        ProtocolCamera59837 = 59837,
        ProtocolCamera59838 = 59838,
        ProtocolCamera59839 = 59839,
        ProtocolCamera59840 = 59840,
        ProtocolCamera59841 = 59841,
        ProtocolCamera59842 = 59842,
        ProtocolCamera59843 = 59843,
        ProtocolCamera59844 = 59844,
        ProtocolCamera59845 = 59845,
        ProtocolCamera59846 = 59846,
        ProtocolCamera59847 = 59847,
        ProtocolCamera59848 = 59848,
        ProtocolCamera59849 = 59849,
        ProtocolCamera59850 = 59850,
        ProtocolCamera59851 = 59851,
        ProtocolCamera59852 = 59852,
        ProtocolCamera59853 = 59853,
        ProtocolCamera59854 = 59854,
        ProtocolCamera59855 = 59855,
        ProtocolCamera59856 = 59856,
        ProtocolCamera59857 = 59857,
        ProtocolCamera59858 = 59858,
        ProtocolCamera59859 = 59859,
        ProtocolCamera59860 = 59860,
        ProtocolCamera59861 = 59861,
        ProtocolCamera59862 = 59862,
        ProtocolCamera59863 = 59863,
        ProtocolCamera59864 = 59864,
        ProtocolCamera59865 = 59865,
        ProtocolCamera59866 = 59866,
        ProtocolCamera59867 = 59867,
        ProtocolCamera59868 = 59868,
        ProtocolCamera59869 = 59869,
        ProtocolCamera59870 = 59870,
        ProtocolCamera59871 = 59871,
        ProtocolCamera59872 = 59872,
        ProtocolCamera59873 = 59873,
        ProtocolCamera59874 = 59874,
        ProtocolCamera59875 = 59875,
        ProtocolCamera59876 = 59876,
        ProtocolCamera59877 = 59877,
        ProtocolCamera59878 = 59878,
        ProtocolCamera59879 = 59879,
        ProtocolCamera59880 = 59880,
        ProtocolCamera59881 = 59881,
        ProtocolCamera59882 = 59882,
        ProtocolCamera59883 = 59883,
        ProtocolCamera59884 = 59884,
        ProtocolCamera59885 = 59885,
        ProtocolCamera59886 = 59886,
        ProtocolCamera59887 = 59887,
        ProtocolCamera59888 = 59888,
        ProtocolCamera59889 = 59889,
        ProtocolCamera59890 = 59890,
        ProtocolCamera59891 = 59891,
        ProtocolCamera59892 = 59892,
        ProtocolCamera59893 = 59893,
        ProtocolCamera59894 = 59894,
        ProtocolCamera59895 = 59895,
        ProtocolCamera59896 = 59896,
        ProtocolCamera59897 = 59897,
        ProtocolCamera59898 = 59898,
        ProtocolCamera59899 = 59899,
        ProtocolCamera59900 = 59900,
        ProtocolCamera59901 = 59901,
        ProtocolCamera59902 = 59902,
        ProtocolCamera59903 = 59903,
        ProtocolCamera59904 = 59904,
        ProtocolCamera59905 = 59905,
        ProtocolCamera59906 = 59906,
        ProtocolCamera59907 = 59907,
        ProtocolCamera59908 = 59908,
        ProtocolCamera59909 = 59909,
        ProtocolCamera59910 = 59910,
        ProtocolCamera59911 = 59911,
        ProtocolCamera59912 = 59912,
        ProtocolCamera59913 = 59913,
        ProtocolCamera59914 = 59914,
        ProtocolCamera59915 = 59915,
        ProtocolCamera59916 = 59916,
        ProtocolCamera59917 = 59917,
        ProtocolCamera59918 = 59918,
        ProtocolCamera59919 = 59919,
        ProtocolCamera59920 = 59920,
        ProtocolCamera59921 = 59921,
        ProtocolCamera59922 = 59922,
        ProtocolCamera59923 = 59923,
        ProtocolCamera59924 = 59924,
        ProtocolCamera59925 = 59925,
        ProtocolCamera59926 = 59926,
        ProtocolCamera59927 = 59927,
        ProtocolCamera59928 = 59928,
        ProtocolCamera59929 = 59929,
        ProtocolCamera59930 = 59930,
        ProtocolCamera59931 = 59931,
        ProtocolCamera59932 = 59932,
        ProtocolCamera59933 = 59933,
        ProtocolCamera59934 = 59934,
        ProtocolCamera59935 = 59935,
        ProtocolCamera59936 = 59936,
        ProtocolCamera59937 = 59937,
        ProtocolCamera59938 = 59938,
        ProtocolCamera59939 = 59939,
        ProtocolCamera59940 = 59940,
        ProtocolCamera59941 = 59941,
        ProtocolCamera59942 = 59942,
        ProtocolCamera59943 = 59943,
        ProtocolCamera59944 = 59944,
        ProtocolCamera59945 = 59945,
        ProtocolCamera59946 = 59946,
        ProtocolCamera59947 = 59947,
        ProtocolCamera59948 = 59948,
        ProtocolCamera59949 = 59949,
        ProtocolCamera59950 = 59950,
        ProtocolCamera59951 = 59951,
        ProtocolCamera59952 = 59952,
        ProtocolCamera59953 = 59953,
        ProtocolCamera59954 = 59954,
        ProtocolCamera59955 = 59955,
        ProtocolCamera59956 = 59956,
        ProtocolCamera59957 = 59957,
        ProtocolCamera59958 = 59958,
        ProtocolCamera59959 = 59959,
        ProtocolCamera59960 = 59960,
        ProtocolCamera59961 = 59961,
        ProtocolCamera59962 = 59962,
        ProtocolCamera59963 = 59963,
        ProtocolCamera59964 = 59964,
        ProtocolCamera59965 = 59965,
        ProtocolCamera59966 = 59966,
        ProtocolCamera59967 = 59967,
        ProtocolCamera59968 = 59968,
        ProtocolCamera59969 = 59969,
        ProtocolCamera59970 = 59970,
        ProtocolCamera59971 = 59971,
        ProtocolCamera59972 = 59972,
        ProtocolCamera59973 = 59973,
        ProtocolCamera59974 = 59974,
        ProtocolCamera59975 = 59975,
        ProtocolCamera59976 = 59976,
        ProtocolCamera59977 = 59977,
        ProtocolCamera59978 = 59978,
        ProtocolCamera59979 = 59979,
        ProtocolCamera59980 = 59980,
        ProtocolCamera59981 = 59981,
        ProtocolCamera59982 = 59982,
        ProtocolCamera59983 = 59983,
        ProtocolCamera59984 = 59984,
        ProtocolCamera59985 = 59985,
        ProtocolCamera59986 = 59986,
        ProtocolCamera59987 = 59987,
        ProtocolCamera59988 = 59988,
        ProtocolCamera59989 = 59989,
        ProtocolCamera59990 = 59990,
        ProtocolCamera59991 = 59991,
        ProtocolCamera59992 = 59992,
        ProtocolCamera59993 = 59993,
        ProtocolCamera59994 = 59994,
        ProtocolCamera59995 = 59995,
        ProtocolCamera59996 = 59996,
        ProtocolCamera59997 = 59997,
        ProtocolCamera59998 = 59998,
        ProtocolCamera59999 = 59999,

        /// <summary>
        /// These members continue the same one-port-per-member pattern. The blank lines only split
        /// the list into hundreds and do not affect the enum.
        /// </summary>
        ProtocolCamera60000 = 60000,
        ProtocolCamera60001 = 60001,
        ProtocolCamera60002 = 60002,
        ProtocolCamera60003 = 60003,
        ProtocolCamera60004 = 60004,
        ProtocolCamera60005 = 60005,
        ProtocolCamera60006 = 60006,
        ProtocolCamera60007 = 60007,
        ProtocolCamera60008 = 60008,
        ProtocolCamera60009 = 60009,
        ProtocolCamera60010 = 60010,
        ProtocolCamera60011 = 60011,
        ProtocolCamera60012 = 60012,
        ProtocolCamera60013 = 60013,
        ProtocolCamera60014 = 60014,
        ProtocolCamera60015 = 60015,
        ProtocolCamera60016 = 60016,
        ProtocolCamera60017 = 60017,
        ProtocolCamera60018 = 60018,
        ProtocolCamera60019 = 60019,
        ProtocolCamera60020 = 60020,
        ProtocolCamera60021 = 60021,
        ProtocolCamera60022 = 60022,
        ProtocolCamera60023 = 60023,
        ProtocolCamera60024 = 60024,
        ProtocolCamera60025 = 60025,
        ProtocolCamera60026 = 60026,
        ProtocolCamera60027 = 60027,
        ProtocolCamera60028 = 60028,
        ProtocolCamera60029 = 60029,
        ProtocolCamera60030 = 60030,
        ProtocolCamera60031 = 60031,
        ProtocolCamera60032 = 60032,
        ProtocolCamera60033 = 60033,
        ProtocolCamera60034 = 60034,
        ProtocolCamera60035 = 60035,
        ProtocolCamera60036 = 60036,
        ProtocolCamera60037 = 60037,
        ProtocolCamera60038 = 60038,
        ProtocolCamera60039 = 60039,
        ProtocolCamera60040 = 60040,
        ProtocolCamera60041 = 60041,
        ProtocolCamera60042 = 60042,
        ProtocolCamera60043 = 60043,
        ProtocolCamera60044 = 60044,
        ProtocolCamera60045 = 60045,
        ProtocolCamera60046 = 60046,
        ProtocolCamera60047 = 60047,
        ProtocolCamera60048 = 60048,
        ProtocolCamera60049 = 60049,
        ProtocolCamera60050 = 60050,
        ProtocolCamera60051 = 60051,
        ProtocolCamera60052 = 60052,
        ProtocolCamera60053 = 60053,
        ProtocolCamera60054 = 60054,
        ProtocolCamera60055 = 60055,
        ProtocolCamera60056 = 60056,
        ProtocolCamera60057 = 60057,
        ProtocolCamera60058 = 60058,
        ProtocolCamera60059 = 60059,
        ProtocolCamera60060 = 60060,
        ProtocolCamera60061 = 60061,
        ProtocolCamera60062 = 60062,
        ProtocolCamera60063 = 60063,
        ProtocolCamera60064 = 60064,
        ProtocolCamera60065 = 60065,
        ProtocolCamera60066 = 60066,
        ProtocolCamera60067 = 60067,
        ProtocolCamera60068 = 60068,
        ProtocolCamera60069 = 60069,
        ProtocolCamera60070 = 60070,
        ProtocolCamera60071 = 60071,
        ProtocolCamera60072 = 60072,
        ProtocolCamera60073 = 60073,
        ProtocolCamera60074 = 60074,
        ProtocolCamera60075 = 60075,
        ProtocolCamera60076 = 60076,
        ProtocolCamera60077 = 60077,
        ProtocolCamera60078 = 60078,
        ProtocolCamera60079 = 60079,
        ProtocolCamera60080 = 60080,
        ProtocolCamera60081 = 60081,
        ProtocolCamera60082 = 60082,
        ProtocolCamera60083 = 60083,
        ProtocolCamera60084 = 60084,
        ProtocolCamera60085 = 60085,
        ProtocolCamera60086 = 60086,
        ProtocolCamera60087 = 60087,
        ProtocolCamera60088 = 60088,
        ProtocolCamera60089 = 60089,
        ProtocolCamera60090 = 60090,
        ProtocolCamera60091 = 60091,
        ProtocolCamera60092 = 60092,
        ProtocolCamera60093 = 60093,
        ProtocolCamera60094 = 60094,
        ProtocolCamera60095 = 60095,
        ProtocolCamera60096 = 60096,
        ProtocolCamera60097 = 60097,
        ProtocolCamera60098 = 60098,
        ProtocolCamera60099 = 60099,

        ProtocolCamera60100 = 60100,
        ProtocolCamera60101 = 60101,
        ProtocolCamera60102 = 60102,
        ProtocolCamera60103 = 60103,
        ProtocolCamera60104 = 60104,
        ProtocolCamera60105 = 60105,
        ProtocolCamera60106 = 60106,
        ProtocolCamera60107 = 60107,
        ProtocolCamera60108 = 60108,
        ProtocolCamera60109 = 60109,
        ProtocolCamera60110 = 60110,
        ProtocolCamera60111 = 60111,
        ProtocolCamera60112 = 60112,
        ProtocolCamera60113 = 60113,
        ProtocolCamera60114 = 60114,
        ProtocolCamera60115 = 60115,
        ProtocolCamera60116 = 60116,
        ProtocolCamera60117 = 60117,
        ProtocolCamera60118 = 60118,
        ProtocolCamera60119 = 60119,
        ProtocolCamera60120 = 60120,
        ProtocolCamera60121 = 60121,
        ProtocolCamera60122 = 60122,
        ProtocolCamera60123 = 60123,
        ProtocolCamera60124 = 60124,
        ProtocolCamera60125 = 60125,
        ProtocolCamera60126 = 60126,
        ProtocolCamera60127 = 60127,
        ProtocolCamera60128 = 60128,
        ProtocolCamera60129 = 60129,
        ProtocolCamera60130 = 60130,
        ProtocolCamera60131 = 60131,
        ProtocolCamera60132 = 60132,
        ProtocolCamera60133 = 60133,
        ProtocolCamera60134 = 60134,
        ProtocolCamera60135 = 60135,
        ProtocolCamera60136 = 60136,
        ProtocolCamera60137 = 60137,
        ProtocolCamera60138 = 60138,
        ProtocolCamera60139 = 60139,
        ProtocolCamera60140 = 60140,
        ProtocolCamera60141 = 60141,
        ProtocolCamera60142 = 60142,
        ProtocolCamera60143 = 60143,
        ProtocolCamera60144 = 60144,
        ProtocolCamera60145 = 60145,
        ProtocolCamera60146 = 60146,
        ProtocolCamera60147 = 60147,
        ProtocolCamera60148 = 60148,
        ProtocolCamera60149 = 60149,
        ProtocolCamera60150 = 60150,
        ProtocolCamera60151 = 60151,
        ProtocolCamera60152 = 60152,
        ProtocolCamera60153 = 60153,
        ProtocolCamera60154 = 60154,
        ProtocolCamera60155 = 60155,
        ProtocolCamera60156 = 60156,
        ProtocolCamera60157 = 60157,
        ProtocolCamera60158 = 60158,
        ProtocolCamera60159 = 60159,
        ProtocolCamera60160 = 60160,
        ProtocolCamera60161 = 60161,
        ProtocolCamera60162 = 60162,
        ProtocolCamera60163 = 60163,
        ProtocolCamera60164 = 60164,
        ProtocolCamera60165 = 60165,
        ProtocolCamera60166 = 60166,
        ProtocolCamera60167 = 60167,
        ProtocolCamera60168 = 60168,
        ProtocolCamera60169 = 60169,
        ProtocolCamera60170 = 60170,
        ProtocolCamera60171 = 60171,
        ProtocolCamera60172 = 60172,
        ProtocolCamera60173 = 60173,
        ProtocolCamera60174 = 60174,
        ProtocolCamera60175 = 60175,
        ProtocolCamera60176 = 60176,
        ProtocolCamera60177 = 60177,
        ProtocolCamera60178 = 60178,
        ProtocolCamera60179 = 60179,
        ProtocolCamera60180 = 60180,
        ProtocolCamera60181 = 60181,
        ProtocolCamera60182 = 60182,
        ProtocolCamera60183 = 60183,
        ProtocolCamera60184 = 60184,
        ProtocolCamera60185 = 60185,
        ProtocolCamera60186 = 60186,
        ProtocolCamera60187 = 60187,
        ProtocolCamera60188 = 60188,
        ProtocolCamera60189 = 60189,
        ProtocolCamera60190 = 60190,
        ProtocolCamera60191 = 60191,
        ProtocolCamera60192 = 60192,
        ProtocolCamera60193 = 60193,
        ProtocolCamera60194 = 60194,
        ProtocolCamera60195 = 60195,
        ProtocolCamera60196 = 60196,
        ProtocolCamera60197 = 60197,
        ProtocolCamera60198 = 60198,
        ProtocolCamera60199 = 60199,

        ProtocolCamera60200 = 60200,
        ProtocolCamera60201 = 60201,
        ProtocolCamera60202 = 60202,
        ProtocolCamera60203 = 60203,
        ProtocolCamera60204 = 60204,
        ProtocolCamera60205 = 60205,
        ProtocolCamera60206 = 60206,
        ProtocolCamera60207 = 60207,
        ProtocolCamera60208 = 60208,
        ProtocolCamera60209 = 60209,
        ProtocolCamera60210 = 60210,
        ProtocolCamera60211 = 60211,
        ProtocolCamera60212 = 60212,
        ProtocolCamera60213 = 60213,
        ProtocolCamera60214 = 60214,
        ProtocolCamera60215 = 60215,
        ProtocolCamera60216 = 60216,
        ProtocolCamera60217 = 60217,
        ProtocolCamera60218 = 60218,
        ProtocolCamera60219 = 60219,
        ProtocolCamera60220 = 60220,
        ProtocolCamera60221 = 60221,
        ProtocolCamera60222 = 60222,
        ProtocolCamera60223 = 60223,
        ProtocolCamera60224 = 60224,
        ProtocolCamera60225 = 60225,
        ProtocolCamera60226 = 60226,
        ProtocolCamera60227 = 60227,
        ProtocolCamera60228 = 60228,
        ProtocolCamera60229 = 60229,
        ProtocolCamera60230 = 60230,
        ProtocolCamera60231 = 60231,
        ProtocolCamera60232 = 60232,
        ProtocolCamera60233 = 60233,
        ProtocolCamera60234 = 60234,
        ProtocolCamera60235 = 60235,
        ProtocolCamera60236 = 60236,
        ProtocolCamera60237 = 60237,
        ProtocolCamera60238 = 60238,
        ProtocolCamera60239 = 60239,
        ProtocolCamera60240 = 60240,
        ProtocolCamera60241 = 60241,
        ProtocolCamera60242 = 60242,
        ProtocolCamera60243 = 60243,
        ProtocolCamera60244 = 60244,
        ProtocolCamera60245 = 60245,
        ProtocolCamera60246 = 60246,
        ProtocolCamera60247 = 60247,
        ProtocolCamera60248 = 60248,
        ProtocolCamera60249 = 60249,
        ProtocolCamera60250 = 60250,
        ProtocolCamera60251 = 60251,
        ProtocolCamera60252 = 60252,
        ProtocolCamera60253 = 60253,
        ProtocolCamera60254 = 60254,
        ProtocolCamera60255 = 60255,
        ProtocolCamera60256 = 60256,
        ProtocolCamera60257 = 60257,
        ProtocolCamera60258 = 60258,
        ProtocolCamera60259 = 60259,
        ProtocolCamera60260 = 60260,
        ProtocolCamera60261 = 60261,
        ProtocolCamera60262 = 60262,
        ProtocolCamera60263 = 60263,
        ProtocolCamera60264 = 60264,
        ProtocolCamera60265 = 60265,
        ProtocolCamera60266 = 60266,
        ProtocolCamera60267 = 60267,
        ProtocolCamera60268 = 60268,
        ProtocolCamera60269 = 60269,
        ProtocolCamera60270 = 60270,
        ProtocolCamera60271 = 60271,
        ProtocolCamera60272 = 60272,
        ProtocolCamera60273 = 60273,
        ProtocolCamera60274 = 60274,
        ProtocolCamera60275 = 60275,
        ProtocolCamera60276 = 60276,
        ProtocolCamera60277 = 60277,
        ProtocolCamera60278 = 60278,
        ProtocolCamera60279 = 60279,
        ProtocolCamera60280 = 60280,
        ProtocolCamera60281 = 60281,
        ProtocolCamera60282 = 60282,
        ProtocolCamera60283 = 60283,
        ProtocolCamera60284 = 60284,
        ProtocolCamera60285 = 60285,
        ProtocolCamera60286 = 60286,
        ProtocolCamera60287 = 60287,
        ProtocolCamera60288 = 60288,
        ProtocolCamera60289 = 60289,
        ProtocolCamera60290 = 60290,
        ProtocolCamera60291 = 60291,
        ProtocolCamera60292 = 60292,
        ProtocolCamera60293 = 60293,
        ProtocolCamera60294 = 60294,
        ProtocolCamera60295 = 60295,
        ProtocolCamera60296 = 60296,
        ProtocolCamera60297 = 60297,
        ProtocolCamera60298 = 60298,
        ProtocolCamera60299 = 60299,

        ProtocolCamera60300 = 60300,
        ProtocolCamera60301 = 60301,
        ProtocolCamera60302 = 60302,
        ProtocolCamera60303 = 60303,
        ProtocolCamera60304 = 60304,
        ProtocolCamera60305 = 60305,
        ProtocolCamera60306 = 60306,
        ProtocolCamera60307 = 60307,
        ProtocolCamera60308 = 60308,
        ProtocolCamera60309 = 60309,
        ProtocolCamera60310 = 60310,
        ProtocolCamera60311 = 60311,
        ProtocolCamera60312 = 60312,
        ProtocolCamera60313 = 60313,
        ProtocolCamera60314 = 60314,
        ProtocolCamera60315 = 60315,
        ProtocolCamera60316 = 60316,
        ProtocolCamera60317 = 60317,
        ProtocolCamera60318 = 60318,
        ProtocolCamera60319 = 60319,
        ProtocolCamera60320 = 60320,
        ProtocolCamera60321 = 60321,
        ProtocolCamera60322 = 60322,
        ProtocolCamera60323 = 60323,
        ProtocolCamera60324 = 60324,
        ProtocolCamera60325 = 60325,
        ProtocolCamera60326 = 60326,
        ProtocolCamera60327 = 60327,
        ProtocolCamera60328 = 60328,
        ProtocolCamera60329 = 60329,
        ProtocolCamera60330 = 60330,
        ProtocolCamera60331 = 60331,
        ProtocolCamera60332 = 60332,
        ProtocolCamera60333 = 60333,
        ProtocolCamera60334 = 60334,
        ProtocolCamera60335 = 60335,
        ProtocolCamera60336 = 60336,
        ProtocolCamera60337 = 60337,
        ProtocolCamera60338 = 60338,
        ProtocolCamera60339 = 60339,
        ProtocolCamera60340 = 60340,
        ProtocolCamera60341 = 60341,
        ProtocolCamera60342 = 60342,
        ProtocolCamera60343 = 60343,
        ProtocolCamera60344 = 60344,
        ProtocolCamera60345 = 60345,
        ProtocolCamera60346 = 60346,
        ProtocolCamera60347 = 60347,
        ProtocolCamera60348 = 60348,
        ProtocolCamera60349 = 60349,
        ProtocolCamera60350 = 60350,
        ProtocolCamera60351 = 60351,
        ProtocolCamera60352 = 60352,
        ProtocolCamera60353 = 60353,
        ProtocolCamera60354 = 60354,
        ProtocolCamera60355 = 60355,
        ProtocolCamera60356 = 60356,
        ProtocolCamera60357 = 60357,
        ProtocolCamera60358 = 60358,
        ProtocolCamera60359 = 60359,
        ProtocolCamera60360 = 60360,
        ProtocolCamera60361 = 60361,
        ProtocolCamera60362 = 60362,
        ProtocolCamera60363 = 60363,
        ProtocolCamera60364 = 60364,
        ProtocolCamera60365 = 60365,
        ProtocolCamera60366 = 60366,
        ProtocolCamera60367 = 60367,
        ProtocolCamera60368 = 60368,
        ProtocolCamera60369 = 60369,
        ProtocolCamera60370 = 60370,
        ProtocolCamera60371 = 60371,
        ProtocolCamera60372 = 60372,
        ProtocolCamera60373 = 60373,
        ProtocolCamera60374 = 60374,
        ProtocolCamera60375 = 60375,
        ProtocolCamera60376 = 60376,
        ProtocolCamera60377 = 60377,
        ProtocolCamera60378 = 60378,
        ProtocolCamera60379 = 60379,
        ProtocolCamera60380 = 60380,
        ProtocolCamera60381 = 60381,
        ProtocolCamera60382 = 60382,
        ProtocolCamera60383 = 60383,
        ProtocolCamera60384 = 60384,
        ProtocolCamera60385 = 60385,
        ProtocolCamera60386 = 60386,
        ProtocolCamera60387 = 60387,
        ProtocolCamera60388 = 60388,
        ProtocolCamera60389 = 60389,
        ProtocolCamera60390 = 60390,
        ProtocolCamera60391 = 60391,
        ProtocolCamera60392 = 60392,
        ProtocolCamera60393 = 60393,
        ProtocolCamera60394 = 60394,
        ProtocolCamera60395 = 60395,
        ProtocolCamera60396 = 60396,
        ProtocolCamera60397 = 60397,
        ProtocolCamera60398 = 60398,
        ProtocolCamera60399 = 60399,

        ProtocolCamera60400 = 60400,
        ProtocolCamera60401 = 60401,
        ProtocolCamera60402 = 60402,
        ProtocolCamera60403 = 60403,
        ProtocolCamera60404 = 60404,
        ProtocolCamera60405 = 60405,
        ProtocolCamera60406 = 60406,
        ProtocolCamera60407 = 60407,
        ProtocolCamera60408 = 60408,
        ProtocolCamera60409 = 60409,
        ProtocolCamera60410 = 60410,
        ProtocolCamera60411 = 60411,
        ProtocolCamera60412 = 60412,
        ProtocolCamera60413 = 60413,
        ProtocolCamera60414 = 60414,
        ProtocolCamera60415 = 60415,
        ProtocolCamera60416 = 60416,
        ProtocolCamera60417 = 60417,
        ProtocolCamera60418 = 60418,
        ProtocolCamera60419 = 60419,
        ProtocolCamera60420 = 60420,
        ProtocolCamera60421 = 60421,
        ProtocolCamera60422 = 60422,
        ProtocolCamera60423 = 60423,
        ProtocolCamera60424 = 60424,
        ProtocolCamera60425 = 60425,
        ProtocolCamera60426 = 60426,
        ProtocolCamera60427 = 60427,
        ProtocolCamera60428 = 60428,
        ProtocolCamera60429 = 60429,
        ProtocolCamera60430 = 60430,
        ProtocolCamera60431 = 60431,
        ProtocolCamera60432 = 60432,
        ProtocolCamera60433 = 60433,
        ProtocolCamera60434 = 60434,
        ProtocolCamera60435 = 60435,
        ProtocolCamera60436 = 60436,
        ProtocolCamera60437 = 60437,
        ProtocolCamera60438 = 60438,
        ProtocolCamera60439 = 60439,
        ProtocolCamera60440 = 60440,
        ProtocolCamera60441 = 60441,
        ProtocolCamera60442 = 60442,
        ProtocolCamera60443 = 60443,
        ProtocolCamera60444 = 60444,
        ProtocolCamera60445 = 60445,
        ProtocolCamera60446 = 60446,
        ProtocolCamera60447 = 60447,
        ProtocolCamera60448 = 60448,
        ProtocolCamera60449 = 60449,
        ProtocolCamera60450 = 60450,
        ProtocolCamera60451 = 60451,
        ProtocolCamera60452 = 60452,
        ProtocolCamera60453 = 60453,
        ProtocolCamera60454 = 60454,
        ProtocolCamera60455 = 60455,
        ProtocolCamera60456 = 60456,
        ProtocolCamera60457 = 60457,
        ProtocolCamera60458 = 60458,
        ProtocolCamera60459 = 60459,
        ProtocolCamera60460 = 60460,
        ProtocolCamera60461 = 60461,
        ProtocolCamera60462 = 60462,
        ProtocolCamera60463 = 60463,
        ProtocolCamera60464 = 60464,
        ProtocolCamera60465 = 60465,
        ProtocolCamera60466 = 60466,
        ProtocolCamera60467 = 60467,
        ProtocolCamera60468 = 60468,
        ProtocolCamera60469 = 60469,
        ProtocolCamera60470 = 60470,
        ProtocolCamera60471 = 60471,
        ProtocolCamera60472 = 60472,
        ProtocolCamera60473 = 60473,
        ProtocolCamera60474 = 60474,
        ProtocolCamera60475 = 60475,
        ProtocolCamera60476 = 60476,
        ProtocolCamera60477 = 60477,
        ProtocolCamera60478 = 60478,
        ProtocolCamera60479 = 60479,
        ProtocolCamera60480 = 60480,
        ProtocolCamera60481 = 60481,
        ProtocolCamera60482 = 60482,
        ProtocolCamera60483 = 60483,
        ProtocolCamera60484 = 60484,
        ProtocolCamera60485 = 60485,
        ProtocolCamera60486 = 60486,
        ProtocolCamera60487 = 60487,
        ProtocolCamera60488 = 60488,
        ProtocolCamera60489 = 60489,
        ProtocolCamera60490 = 60490,
        ProtocolCamera60491 = 60491,
        ProtocolCamera60492 = 60492,
        ProtocolCamera60493 = 60493,
        ProtocolCamera60494 = 60494,
        ProtocolCamera60495 = 60495,
        ProtocolCamera60496 = 60496,
        ProtocolCamera60497 = 60497,
        ProtocolCamera60498 = 60498,
        ProtocolCamera60499 = 60499,

        ProtocolCamera60500 = 60500,
        ProtocolCamera60501 = 60501,
        ProtocolCamera60502 = 60502,
        ProtocolCamera60503 = 60503,
        ProtocolCamera60504 = 60504,
        ProtocolCamera60505 = 60505,
        ProtocolCamera60506 = 60506,
        ProtocolCamera60507 = 60507,
        ProtocolCamera60508 = 60508,
        ProtocolCamera60509 = 60509,
        ProtocolCamera60510 = 60510,
        ProtocolCamera60511 = 60511,
        ProtocolCamera60512 = 60512,
        ProtocolCamera60513 = 60513,
        ProtocolCamera60514 = 60514,
        ProtocolCamera60515 = 60515,
        ProtocolCamera60516 = 60516,
        ProtocolCamera60517 = 60517,
        ProtocolCamera60518 = 60518,
        ProtocolCamera60519 = 60519,
        ProtocolCamera60520 = 60520,
        ProtocolCamera60521 = 60521,
        ProtocolCamera60522 = 60522,
        ProtocolCamera60523 = 60523,
        ProtocolCamera60524 = 60524,
        ProtocolCamera60525 = 60525,
        ProtocolCamera60526 = 60526,
        ProtocolCamera60527 = 60527,
        ProtocolCamera60528 = 60528,
        ProtocolCamera60529 = 60529,
        ProtocolCamera60530 = 60530,
        ProtocolCamera60531 = 60531,
        ProtocolCamera60532 = 60532,
        ProtocolCamera60533 = 60533,
        ProtocolCamera60534 = 60534,
        ProtocolCamera60535 = 60535,
        ProtocolCamera60536 = 60536,
        ProtocolCamera60537 = 60537,
        ProtocolCamera60538 = 60538,
        ProtocolCamera60539 = 60539,
        ProtocolCamera60540 = 60540,
        ProtocolCamera60541 = 60541,
        ProtocolCamera60542 = 60542,
        ProtocolCamera60543 = 60543,
        ProtocolCamera60544 = 60544,
        ProtocolCamera60545 = 60545,
        ProtocolCamera60546 = 60546,
        ProtocolCamera60547 = 60547,
        ProtocolCamera60548 = 60548,
        ProtocolCamera60549 = 60549,
        ProtocolCamera60550 = 60550,
        ProtocolCamera60551 = 60551,
        ProtocolCamera60552 = 60552,
        ProtocolCamera60553 = 60553,
        ProtocolCamera60554 = 60554,
        ProtocolCamera60555 = 60555,
        ProtocolCamera60556 = 60556,
        ProtocolCamera60557 = 60557,
        ProtocolCamera60558 = 60558,
        ProtocolCamera60559 = 60559,
        ProtocolCamera60560 = 60560,
        ProtocolCamera60561 = 60561,
        ProtocolCamera60562 = 60562,
        ProtocolCamera60563 = 60563,
        ProtocolCamera60564 = 60564,
        ProtocolCamera60565 = 60565,
        ProtocolCamera60566 = 60566,
        ProtocolCamera60567 = 60567,
        ProtocolCamera60568 = 60568,
        ProtocolCamera60569 = 60569,
        ProtocolCamera60570 = 60570,
        ProtocolCamera60571 = 60571,
        ProtocolCamera60572 = 60572,
        ProtocolCamera60573 = 60573,
        ProtocolCamera60574 = 60574,
        ProtocolCamera60575 = 60575,
        ProtocolCamera60576 = 60576,
        ProtocolCamera60577 = 60577,
        ProtocolCamera60578 = 60578,
        ProtocolCamera60579 = 60579,
        ProtocolCamera60580 = 60580,
        ProtocolCamera60581 = 60581,
        ProtocolCamera60582 = 60582,
        ProtocolCamera60583 = 60583,
        ProtocolCamera60584 = 60584,
        ProtocolCamera60585 = 60585,
        ProtocolCamera60586 = 60586,
        ProtocolCamera60587 = 60587,
        ProtocolCamera60588 = 60588,
        ProtocolCamera60589 = 60589,
        ProtocolCamera60590 = 60590,
        ProtocolCamera60591 = 60591,
        ProtocolCamera60592 = 60592,
        ProtocolCamera60593 = 60593,
        ProtocolCamera60594 = 60594,
        ProtocolCamera60595 = 60595,
        ProtocolCamera60596 = 60596,
        ProtocolCamera60597 = 60597,
        ProtocolCamera60598 = 60598,
        ProtocolCamera60599 = 60599,

        ProtocolCamera60600 = 60600,
        ProtocolCamera60601 = 60601,
        ProtocolCamera60602 = 60602,
        ProtocolCamera60603 = 60603,
        ProtocolCamera60604 = 60604,
        ProtocolCamera60605 = 60605,
        ProtocolCamera60606 = 60606,
        ProtocolCamera60607 = 60607,
        ProtocolCamera60608 = 60608,
        ProtocolCamera60609 = 60609,
        ProtocolCamera60610 = 60610,
        ProtocolCamera60611 = 60611,
        ProtocolCamera60612 = 60612,
        ProtocolCamera60613 = 60613,
        ProtocolCamera60614 = 60614,
        ProtocolCamera60615 = 60615,
        ProtocolCamera60616 = 60616,
        ProtocolCamera60617 = 60617,
        ProtocolCamera60618 = 60618,
        ProtocolCamera60619 = 60619,
        ProtocolCamera60620 = 60620,
        ProtocolCamera60621 = 60621,
        ProtocolCamera60622 = 60622,
        ProtocolCamera60623 = 60623,
        ProtocolCamera60624 = 60624,
        ProtocolCamera60625 = 60625,
        ProtocolCamera60626 = 60626,
        ProtocolCamera60627 = 60627,
        ProtocolCamera60628 = 60628,
        ProtocolCamera60629 = 60629,
        ProtocolCamera60630 = 60630,
        ProtocolCamera60631 = 60631,
        ProtocolCamera60632 = 60632,
        ProtocolCamera60633 = 60633,
        ProtocolCamera60634 = 60634,
        ProtocolCamera60635 = 60635,
        ProtocolCamera60636 = 60636,
        ProtocolCamera60637 = 60637,
        ProtocolCamera60638 = 60638,
        ProtocolCamera60639 = 60639,
        ProtocolCamera60640 = 60640,
        ProtocolCamera60641 = 60641,
        ProtocolCamera60642 = 60642,
        ProtocolCamera60643 = 60643,
        ProtocolCamera60644 = 60644,
        ProtocolCamera60645 = 60645,
        ProtocolCamera60646 = 60646,
        ProtocolCamera60647 = 60647,
        ProtocolCamera60648 = 60648,
        ProtocolCamera60649 = 60649,
        ProtocolCamera60650 = 60650,
        ProtocolCamera60651 = 60651,
        ProtocolCamera60652 = 60652,
        ProtocolCamera60653 = 60653,
        ProtocolCamera60654 = 60654,
        ProtocolCamera60655 = 60655,
        ProtocolCamera60656 = 60656,
        ProtocolCamera60657 = 60657,
        ProtocolCamera60658 = 60658,
        ProtocolCamera60659 = 60659,
        ProtocolCamera60660 = 60660,
        ProtocolCamera60661 = 60661,
        ProtocolCamera60662 = 60662,
        ProtocolCamera60663 = 60663,
        ProtocolCamera60664 = 60664,
        ProtocolCamera60665 = 60665,
        ProtocolCamera60666 = 60666,
        ProtocolCamera60667 = 60667,
        ProtocolCamera60668 = 60668,
        ProtocolCamera60669 = 60669,
        ProtocolCamera60670 = 60670,
        ProtocolCamera60671 = 60671,
        ProtocolCamera60672 = 60672,
        ProtocolCamera60673 = 60673,
        ProtocolCamera60674 = 60674,
        ProtocolCamera60675 = 60675,
        ProtocolCamera60676 = 60676,
        ProtocolCamera60677 = 60677,
        ProtocolCamera60678 = 60678,
        ProtocolCamera60679 = 60679,
        ProtocolCamera60680 = 60680,
        ProtocolCamera60681 = 60681,
        ProtocolCamera60682 = 60682,
        ProtocolCamera60683 = 60683,
        ProtocolCamera60684 = 60684,
        ProtocolCamera60685 = 60685,
        ProtocolCamera60686 = 60686,
        ProtocolCamera60687 = 60687,
        ProtocolCamera60688 = 60688,
        ProtocolCamera60689 = 60689,
        ProtocolCamera60690 = 60690,
        ProtocolCamera60691 = 60691,
        ProtocolCamera60692 = 60692,
        ProtocolCamera60693 = 60693,
        ProtocolCamera60694 = 60694,
        ProtocolCamera60695 = 60695,
        ProtocolCamera60696 = 60696,
        ProtocolCamera60697 = 60697,
        ProtocolCamera60698 = 60698,
        ProtocolCamera60699 = 60699,

        ProtocolCamera60700 = 60700,
        ProtocolCamera60701 = 60701,
        ProtocolCamera60702 = 60702,
        ProtocolCamera60703 = 60703,
        ProtocolCamera60704 = 60704,
        ProtocolCamera60705 = 60705,
        ProtocolCamera60706 = 60706,
        ProtocolCamera60707 = 60707,
        ProtocolCamera60708 = 60708,
        ProtocolCamera60709 = 60709,
        ProtocolCamera60710 = 60710,
        ProtocolCamera60711 = 60711,
        ProtocolCamera60712 = 60712,
        ProtocolCamera60713 = 60713,
        ProtocolCamera60714 = 60714,
        ProtocolCamera60715 = 60715,
        ProtocolCamera60716 = 60716,
        ProtocolCamera60717 = 60717,
        ProtocolCamera60718 = 60718,
        ProtocolCamera60719 = 60719,
        ProtocolCamera60720 = 60720,
        ProtocolCamera60721 = 60721,
        ProtocolCamera60722 = 60722,
        ProtocolCamera60723 = 60723,
        ProtocolCamera60724 = 60724,
        ProtocolCamera60725 = 60725,
        ProtocolCamera60726 = 60726,
        ProtocolCamera60727 = 60727,
        ProtocolCamera60728 = 60728,
        ProtocolCamera60729 = 60729,
        ProtocolCamera60730 = 60730,
        ProtocolCamera60731 = 60731,
        ProtocolCamera60732 = 60732,
        ProtocolCamera60733 = 60733,
        ProtocolCamera60734 = 60734,
        ProtocolCamera60735 = 60735,
        ProtocolCamera60736 = 60736,
        ProtocolCamera60737 = 60737,
        ProtocolCamera60738 = 60738,
        ProtocolCamera60739 = 60739,
        ProtocolCamera60740 = 60740,
        ProtocolCamera60741 = 60741,
        ProtocolCamera60742 = 60742,
        ProtocolCamera60743 = 60743,
        ProtocolCamera60744 = 60744,
        ProtocolCamera60745 = 60745,
        ProtocolCamera60746 = 60746,
        ProtocolCamera60747 = 60747,
        ProtocolCamera60748 = 60748,
        ProtocolCamera60749 = 60749,
        ProtocolCamera60750 = 60750,
        ProtocolCamera60751 = 60751,
        ProtocolCamera60752 = 60752,
        ProtocolCamera60753 = 60753,
        ProtocolCamera60754 = 60754,
        ProtocolCamera60755 = 60755,
        ProtocolCamera60756 = 60756,
        ProtocolCamera60757 = 60757,
        ProtocolCamera60758 = 60758,
        ProtocolCamera60759 = 60759,
        ProtocolCamera60760 = 60760,
        ProtocolCamera60761 = 60761,
        ProtocolCamera60762 = 60762,
        ProtocolCamera60763 = 60763,
        ProtocolCamera60764 = 60764,
        ProtocolCamera60765 = 60765,
        ProtocolCamera60766 = 60766,
        ProtocolCamera60767 = 60767,
        ProtocolCamera60768 = 60768,
        ProtocolCamera60769 = 60769,
        ProtocolCamera60770 = 60770,
        ProtocolCamera60771 = 60771,
        ProtocolCamera60772 = 60772,
        ProtocolCamera60773 = 60773,
        ProtocolCamera60774 = 60774,
        ProtocolCamera60775 = 60775,
        ProtocolCamera60776 = 60776,
        ProtocolCamera60777 = 60777,
        ProtocolCamera60778 = 60778,
        ProtocolCamera60779 = 60779,
        ProtocolCamera60780 = 60780,
        ProtocolCamera60781 = 60781,
        ProtocolCamera60782 = 60782,
        ProtocolCamera60783 = 60783,
        ProtocolCamera60784 = 60784,
        ProtocolCamera60785 = 60785,
        ProtocolCamera60786 = 60786,
        ProtocolCamera60787 = 60787,
        ProtocolCamera60788 = 60788,
        ProtocolCamera60789 = 60789,
        ProtocolCamera60790 = 60790,
        ProtocolCamera60791 = 60791,
        ProtocolCamera60792 = 60792,
        ProtocolCamera60793 = 60793,
        ProtocolCamera60794 = 60794,
        ProtocolCamera60795 = 60795,
        ProtocolCamera60796 = 60796,
        ProtocolCamera60797 = 60797,
        ProtocolCamera60798 = 60798,
        ProtocolCamera60799 = 60799,

        ProtocolCamera60800 = 60800,
        ProtocolCamera60801 = 60801,
        ProtocolCamera60802 = 60802,
        ProtocolCamera60803 = 60803,
        ProtocolCamera60804 = 60804,
        ProtocolCamera60805 = 60805,
        ProtocolCamera60806 = 60806,
        ProtocolCamera60807 = 60807,
        ProtocolCamera60808 = 60808,
        ProtocolCamera60809 = 60809,
        ProtocolCamera60810 = 60810,
        ProtocolCamera60811 = 60811,
        ProtocolCamera60812 = 60812,
        ProtocolCamera60813 = 60813,
        ProtocolCamera60814 = 60814,
        ProtocolCamera60815 = 60815,
        ProtocolCamera60816 = 60816,
        ProtocolCamera60817 = 60817,
        ProtocolCamera60818 = 60818,
        ProtocolCamera60819 = 60819,
        ProtocolCamera60820 = 60820,
        ProtocolCamera60821 = 60821,
        ProtocolCamera60822 = 60822,
        ProtocolCamera60823 = 60823,
        ProtocolCamera60824 = 60824,
        ProtocolCamera60825 = 60825,
        ProtocolCamera60826 = 60826,
        ProtocolCamera60827 = 60827,
        ProtocolCamera60828 = 60828,
        ProtocolCamera60829 = 60829,
        ProtocolCamera60830 = 60830,
        ProtocolCamera60831 = 60831,
        ProtocolCamera60832 = 60832,
        ProtocolCamera60833 = 60833,
        ProtocolCamera60834 = 60834,
        ProtocolCamera60835 = 60835,
        ProtocolCamera60836 = 60836,
        ProtocolCamera60837 = 60837,
        ProtocolCamera60838 = 60838,
        ProtocolCamera60839 = 60839,
        ProtocolCamera60840 = 60840,
        ProtocolCamera60841 = 60841,
        ProtocolCamera60842 = 60842,
        ProtocolCamera60843 = 60843,
        ProtocolCamera60844 = 60844,
        ProtocolCamera60845 = 60845,
        ProtocolCamera60846 = 60846,
        ProtocolCamera60847 = 60847,
        ProtocolCamera60848 = 60848,
        ProtocolCamera60849 = 60849,
        ProtocolCamera60850 = 60850,
        ProtocolCamera60851 = 60851,
        ProtocolCamera60852 = 60852,
        ProtocolCamera60853 = 60853,
        ProtocolCamera60854 = 60854,
        ProtocolCamera60855 = 60855,
        ProtocolCamera60856 = 60856,
        ProtocolCamera60857 = 60857,
        ProtocolCamera60858 = 60858,
        ProtocolCamera60859 = 60859,
        ProtocolCamera60860 = 60860,
        ProtocolCamera60861 = 60861,
        ProtocolCamera60862 = 60862,
        ProtocolCamera60863 = 60863,
        ProtocolCamera60864 = 60864,
        ProtocolCamera60865 = 60865,
        ProtocolCamera60866 = 60866,
        ProtocolCamera60867 = 60867,
        ProtocolCamera60868 = 60868,
        ProtocolCamera60869 = 60869,
        ProtocolCamera60870 = 60870,
        ProtocolCamera60871 = 60871,
        ProtocolCamera60872 = 60872,
        ProtocolCamera60873 = 60873,
        ProtocolCamera60874 = 60874,
        ProtocolCamera60875 = 60875,
        ProtocolCamera60876 = 60876,
        ProtocolCamera60877 = 60877,
        ProtocolCamera60878 = 60878,
        ProtocolCamera60879 = 60879,
        ProtocolCamera60880 = 60880,
        ProtocolCamera60881 = 60881,
        ProtocolCamera60882 = 60882,
        ProtocolCamera60883 = 60883,
        ProtocolCamera60884 = 60884,
        ProtocolCamera60885 = 60885,
        ProtocolCamera60886 = 60886,
        ProtocolCamera60887 = 60887,
        ProtocolCamera60888 = 60888,
        ProtocolCamera60889 = 60889,
        ProtocolCamera60890 = 60890,
        ProtocolCamera60891 = 60891,
        ProtocolCamera60892 = 60892,
        ProtocolCamera60893 = 60893,
        ProtocolCamera60894 = 60894,
        ProtocolCamera60895 = 60895,
        ProtocolCamera60896 = 60896,
        ProtocolCamera60897 = 60897,
        ProtocolCamera60898 = 60898,
        ProtocolCamera60899 = 60899,

        ProtocolCamera60900 = 60900,
        ProtocolCamera60901 = 60901,
        ProtocolCamera60902 = 60902,
        ProtocolCamera60903 = 60903,
        ProtocolCamera60904 = 60904,
        ProtocolCamera60905 = 60905,
        ProtocolCamera60906 = 60906,
        ProtocolCamera60907 = 60907,
        ProtocolCamera60908 = 60908,
        ProtocolCamera60909 = 60909,
        ProtocolCamera60910 = 60910,
        ProtocolCamera60911 = 60911,
        ProtocolCamera60912 = 60912,
        ProtocolCamera60913 = 60913,
        ProtocolCamera60914 = 60914,
        ProtocolCamera60915 = 60915,
        ProtocolCamera60916 = 60916,
        ProtocolCamera60917 = 60917,
        ProtocolCamera60918 = 60918,
        ProtocolCamera60919 = 60919,
        ProtocolCamera60920 = 60920,
        ProtocolCamera60921 = 60921,
        ProtocolCamera60922 = 60922,
        ProtocolCamera60923 = 60923,
        ProtocolCamera60924 = 60924,
        ProtocolCamera60925 = 60925,
        ProtocolCamera60926 = 60926,
        ProtocolCamera60927 = 60927,
        ProtocolCamera60928 = 60928,
        ProtocolCamera60929 = 60929,
        ProtocolCamera60930 = 60930,
        ProtocolCamera60931 = 60931,
        ProtocolCamera60932 = 60932,
        ProtocolCamera60933 = 60933,
        ProtocolCamera60934 = 60934,
        ProtocolCamera60935 = 60935,
        ProtocolCamera60936 = 60936,
        ProtocolCamera60937 = 60937,
        ProtocolCamera60938 = 60938,
        ProtocolCamera60939 = 60939,
        ProtocolCamera60940 = 60940,
        ProtocolCamera60941 = 60941,
        ProtocolCamera60942 = 60942,
        ProtocolCamera60943 = 60943,
        ProtocolCamera60944 = 60944,
        ProtocolCamera60945 = 60945,
        ProtocolCamera60946 = 60946,
        ProtocolCamera60947 = 60947,
        ProtocolCamera60948 = 60948,
        ProtocolCamera60949 = 60949,
        ProtocolCamera60950 = 60950,
        ProtocolCamera60951 = 60951,
        ProtocolCamera60952 = 60952,
        ProtocolCamera60953 = 60953,
        ProtocolCamera60954 = 60954,
        ProtocolCamera60955 = 60955,
        ProtocolCamera60956 = 60956,
        ProtocolCamera60957 = 60957,
        ProtocolCamera60958 = 60958,
        ProtocolCamera60959 = 60959,
        ProtocolCamera60960 = 60960,
        ProtocolCamera60961 = 60961,
        ProtocolCamera60962 = 60962,
        ProtocolCamera60963 = 60963,
        ProtocolCamera60964 = 60964,
        ProtocolCamera60965 = 60965,
        ProtocolCamera60966 = 60966,
        ProtocolCamera60967 = 60967,
        ProtocolCamera60968 = 60968,
        ProtocolCamera60969 = 60969,
        ProtocolCamera60970 = 60970,
        ProtocolCamera60971 = 60971,
        ProtocolCamera60972 = 60972,
        ProtocolCamera60973 = 60973,
        ProtocolCamera60974 = 60974,
        ProtocolCamera60975 = 60975,
        ProtocolCamera60976 = 60976,
        ProtocolCamera60977 = 60977,
        ProtocolCamera60978 = 60978,
        ProtocolCamera60979 = 60979,
        ProtocolCamera60980 = 60980,
        ProtocolCamera60981 = 60981,
        ProtocolCamera60982 = 60982,
        ProtocolCamera60983 = 60983,
        ProtocolCamera60984 = 60984,
        ProtocolCamera60985 = 60985,
        ProtocolCamera60986 = 60986,
        ProtocolCamera60987 = 60987,
        ProtocolCamera60988 = 60988,
        ProtocolCamera60989 = 60989,
        ProtocolCamera60990 = 60990,
        ProtocolCamera60991 = 60991,
        ProtocolCamera60992 = 60992,
        ProtocolCamera60993 = 60993,
        ProtocolCamera60994 = 60994,
        ProtocolCamera60995 = 60995,
        ProtocolCamera60996 = 60996,
        ProtocolCamera60997 = 60997,
        ProtocolCamera60998 = 60998,
        ProtocolCamera60999 = 60999,

        /// <summary>
        /// 61000 is the last member. Ports from 61001 to 65534 pass ProtocolPortNum unless a caller
        /// adds them to the array.
        /// </summary>
        ProtocolCamera61000 = 61000,
    }
    //
    //------------------------------------------------------------------------//
    //  CHARACTER KINDS FOR IsContainString                                   //
    //------------------------------------------------------------------------//
    public enum eChars
        {
        Dummy = 0x00000000,
        /// <summary>
        /// Numeric, Alpha and AlphaNum are separate bits, so they can be ORed with Kanji. For
        /// example, Alpha | Kanji still makes IsContainString search for Japanese characters.
        /// </summary>
        Numeric = 0x00000001,
        Alpha = 0x00000002,
        AlphaNum = 0x00000004,
        /// <summary>
        /// IsContainString reads only the Kanji bit; Numeric, Alpha and AlphaNum do not change its
        /// result.
        /// </summary>
        Kanji = 0x00000010,
    };
    }//-... class CheckParam ...
}//-... NAMESPACE ...

//==========================================================================//
//  EOF                                                                     //
//==========================================================================//
