/*
 * Lists the ports that a device's HTTP or FTP port setting must not take. The list is built from
 * every ReservedPort member except Dummy and the protocol's own ports. Each public method names
 * the ports to leave out, and GetReservedPorts does the filtering.
 */
using System;
using System.Collections.Generic;
using ReservedPort = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ReservedPort;

namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    /// <summary>
    /// システム管理共通の定義（機器アクセス用の記号、予約ポート）
    /// </summary>
    public static class SaCommonDefine
    {
        /// <summary>機器アクセスのユーザー名に使える記号</summary>
        public static readonly string ValidSpecialStringsDeviceAccessUserName = "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~";
        /// <summary>機器アクセスのパスワードに使える記号</summary>
        public static readonly string ValidSpecialStringsDeviceAccessPassword = ValidSpecialStringsDeviceAccessUserName;
        /// <summary>パスワードの文字種判定で記号とみなす文字</summary>
        public static readonly string ValidSpecialStringsDeviceAccessPassword2 = ValidSpecialStringsDeviceAccessUserName;

        /// <summary>HTTPポートに設定できない予約ポート</summary>
        public static int[] GetReservedHttpPorts()
        {
            return GetReservedPorts(ReservedPort.ProtocolHttp, ReservedPort.ProtocolTslSsl);
        }

        /// <summary>FTPポートに設定できない予約ポート</summary>
        public static int[] GetReservedFtpPorts()
        {
            return GetReservedPorts(ReservedPort.ProtocolFtp, ReservedPort.ProtocolFtpData);
        }

        /// <summary>
        /// allowed holds the ports left out of the result, so GetReservedHttpPorts still returns
        /// ProtocolFtp and ProtocolFtpData but never ProtocolHttp or ProtocolTslSsl.
        /// </summary>
        private static int[] GetReservedPorts(params ReservedPort[] allowed)
        {
            List<int> ports = new List<int>();
            foreach (ReservedPort port in Enum.GetValues(typeof(ReservedPort)))
            {
                // Enum.GetValues yields one entry per member, so members sharing a number would
                // appear twice; the Contains check keeps each port once, in the sorted order
                // GetValues returns.
                if (ReservedPort.Dummy != port && 0 > Array.IndexOf(allowed, port) && !ports.Contains((int)port))
                {
                    ports.Add((int)port);
                }
            }
            return ports.ToArray();
        }
    }
}
