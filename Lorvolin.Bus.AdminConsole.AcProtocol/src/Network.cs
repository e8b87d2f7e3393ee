/*
 * Static helpers for network checks. They split and classify numeric result codes, where 200 and
 * any other 2xx value mean success and codes such as 2019 and 2027 mark failures. They also list
 * the machine's non-loopback adapters, packing each adapter's IPv4 address, mask and gateway into
 * ints. IsLinkup runs that adapter scan and reports whether it succeeded, and
 * IntIPv4AddrToByteArry turns a packed address back into four bytes. The instance part only
 * carries a last OS error string.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public class Network
    {
        protected string    m_pstrLastOsErr;

        // Property
        public string LastOsError { get => m_pstrLastOsErr; }

        // --------------- Mod No 21 Start ---------------
        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Constructor
        // Argument:
        //		none
        // Return:
        //		none
        //
        public Network()
        {
            // Starts empty, so a new instance reports an empty string rather than null.
            m_pstrLastOsErr = string.Empty;
        }
        // --------------- Mod No 21 End ---------------

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Get DL error class.
        // Argument:
        //		[in]nRetCode	: Code.
        // Return:
        //		none
        //
        static public int GetDllErrClass( Int32 nRetCode )
        {
            // The class is the low 16 bits; for example, 0x00050007 gives 7.
            return( nRetCode & 0xFFFF );
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Get DLL error class detail.
        // Argument:
        //		[in]nRetCode	: Code.
        // Return:
        //		none
        //
        static public int GetDllErrDetail( int nRetCode )
        {
            // The uint cast makes the shift logical, so a negative code such as -1 (0xFFFFFFFF)
            // gives 0xFFFF (65535) instead of -1. For 0x00050007 the result is 5.
            return( (int)((uint)nRetCode >> 16) );	// Logical shift right operation.
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Check whether the process ended normally.
        // Argument:
        //		[in]nRetCode	: Code.
        // Return:
        //		bool
        //
        static public bool IsSuccess( int nRetCode )
        {
            if( 200 == nRetCode )       // Continue protocol normally.
            {
                return( true );
            }

            // Integer division maps 200 to 299 to 2, so any 2xx code counts as success. 2019 gives
            // 20 and -250 gives -2, and both count as failure.
            return( (2 == (nRetCode / 100)) );     // Success class.
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Get Network Card Information.
        // Argument:
        //		[out]pInterfaceInfoArry    : Interface Information.
        // Return:
        //		int (200:normally other:failure)
        //
        static public int GetNetworkCardInfo( ref NetworkInterfaceInfo[] pInterfaceInfoArry )
        {
            byte[] ipByte;
            NetworkInterface[] networkInterfaces = null;

            try
            {
                networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                if( ( null == networkInterfaces ) || ( networkInterfaces.Length <= 0 ) )
                {
                    // An empty adapter list is reported with the same code as a scan that finds no
                    // usable adapter.
                    return( 2019 );         // Network card not found.
                }
            }
            catch( Exception e )
            {
                SharedInstance.AppLog.Write( e.ToString() );
                return( 2027 );             // Internal error.
            }

            int nIfCnt;
            // The array is sized for every adapter, loopback included, and trimmed at the end.
            // nIfCnt is both the next free slot and the index stored in each counted entry.
            pInterfaceInfoArry = new NetworkInterfaceInfo[networkInterfaces.Length];

            nIfCnt = 0;
            try
            {

                ipByte = null;
                byte[] subnetMask = null;
                IPAddress gwIpAddr = null;
                GatewayIPAddressInformationCollection GWAddressCollection = null;
                int gwIpAddrInt;


                NetworkInterface adapter;

                for (int i = 0; i < networkInterfaces.Length; i++)
                {
                    adapter = networkInterfaces[i];
                    if (NetworkInterfaceType.Loopback == adapter.NetworkInterfaceType)
                    {
                        continue;
                    }
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                    UnicastIPAddressInformationCollection address = 	adapterProperties.UnicastAddresses;
                    // IPv4のアドレス情報を検索する。
                    int addrCnt = 0;
                    // Finds the first IPv4 unicast address. An adapter with only IPv6 addresses
                    // runs past the end of the collection and takes the branch below.
                    while ((addrCnt < address.Count) && (AddressFamily.InterNetwork != address[addrCnt].Address.AddressFamily))
                    {
                        addrCnt++;
                    }

                    if (addrCnt >= address.Count)
                    {
                        pInterfaceInfoArry[nIfCnt] = new NetworkInterfaceInfo(nIfCnt, adapter.Description, adapter.GetPhysicalAddress().GetAddressBytes());
                        continue;
                    }

                    // IP Address
                    ipByte = address[addrCnt].Address.GetAddressBytes();
                    if (null == ipByte)
                    {
                        continue;
                    }
                    int IpAddr;
                    IpAddr = ((((ipByte[3] << 8) | ipByte[2]) << 8) | ipByte[1]) << 8 | ipByte[0];

					// Subnet Mask
                    IPAddress maskAddr = address[addrCnt].IPv4Mask;
                    // An adapter with no IPv4 mask is skipped and not counted.
                    if (null == maskAddr)
                    {
                        continue;
                    }
                    subnetMask = maskAddr.GetAddressBytes();
                    int SubnetMask;

					SubnetMask = ((((subnetMask[3] << 8) | subnetMask[2]) << 8) | subnetMask[1]) << 8 | subnetMask[0];

					// Gateway IP Address
                    GWAddressCollection = adapterProperties.GatewayAddresses;
                    if( null == GWAddressCollection )
                    {
                        continue;
                    }
                    
                    gwIpAddrInt = 0;
                    int gwCnt = 0;
                    // Takes the first IPv4 gateway and passes over any IPv6 gateways listed before
                    // it.
                    while ((gwCnt < GWAddressCollection.Count) && (AddressFamily.InterNetwork != GWAddressCollection[gwCnt].Address.AddressFamily))
                    {
                        gwCnt++;
                    }
                    if( gwCnt < GWAddressCollection.Count )
                    {
                        gwIpAddr = GWAddressCollection[gwCnt].Address;
                        ipByte = gwIpAddr.GetAddressBytes();
                        gwIpAddrInt = ((((ipByte[3] << 8) | ipByte[2]) << 8) | ipByte[1]) << 8 | ipByte[0];
                    }
                    else
                    {
                        // With no IPv4 gateway, the entry gets 0, which unpacks to 0.0.0.0.
                        gwIpAddrInt = 0;
                    }

                    pInterfaceInfoArry[nIfCnt] = new NetworkInterfaceInfo(nIfCnt, adapter.Description, adapter.GetPhysicalAddress().GetAddressBytes(), IpAddr, SubnetMask, gwIpAddrInt);
                    // Only adapters that reach this point with an address, a mask and a gateway
                    // collection are counted.
                    nIfCnt++;
                }
            }

            catch( Exception e )
            {
                SharedInstance.AppLog.Write( e.ToString() );
                // An exception during the scan returns 2027 and leaves the array only partly
                // filled and untrimmed.
                return( 2027 );             // Internal error.
            }

            if( 0 >= nIfCnt )
            {
                // When nothing was counted, the array keeps its full length with empty slots and
                // 2019 is returned.
                return( 2019 );             // Network card not found.
            }

            // Trims the array so its length equals the number of counted adapters.
            Array.Resize<NetworkInterfaceInfo>(ref pInterfaceInfoArry, nIfCnt);
            return( 200 );                  // Continue protocol normally.
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Get whether to link.
        // Argument:
        //		none
        // Return:
        //		bool
        //
        static public bool IsLinkup()
        {
            int nRetCode = -1;
            NetworkInterfaceInfo[] pInterfaceInfoArry = null;

            try
            {
                pInterfaceInfoArry = null;
                nRetCode = Network.GetNetworkCardInfo( ref pInterfaceInfoArry );
            }
            catch( Exception e )
            {
                SharedInstance.AppLog.Write( e.ToString() );
                // 2001 is not a 2xx code, so an exception here makes IsLinkup return false.
                nRetCode = 2001;            // Failed to get network card information.
            }

            // "Link up" here means the adapter scan found at least one counted adapter; the
            // adapters' operational status is not checked. The 2xx rule is the same one IsSuccess
            // applies.
            return(
                (200 == nRetCode)
                || (2 == (nRetCode/100))
            );
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Convert the integer to IPv4 address byte array.
        // Argument:
        //      [in]nValue  : IPv4 Address (first octet in the lowest byte)
        // Return:
        //		Byte array
        // Note:
        //		IPv4 address IP address "192.168.1.1" as an integer : 0x0101a8c0.
        //		IPv4 address IP address "0.0.0.0"     as an integer : 0x00000000.
        //
        static public byte[] IntIPv4AddrToByteArry( int nValue )
        {
            byte[] aByte = new byte[4];

            // The uint cast before each shift keeps the sign bit from spreading into the upper
            // bytes, and the byte cast keeps only the low 8 bits. For example, 0x0101A8C0 gives
            // 192, 168, 1, 1.
            aByte[0] = (byte)((uint)nValue);
            aByte[1] = (byte)((uint)nValue >> 8);
            aByte[2] = (byte)((uint)nValue >> 16);
            aByte[3] = (byte)((uint)nValue >> 24);

            return( aByte);
        }
    }           // class "Network"
}
