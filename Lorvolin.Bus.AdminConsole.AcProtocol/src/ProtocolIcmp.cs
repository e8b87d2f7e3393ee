/*
 * Checks device reachability with ICMP echo: every PingData entry gets its own asynchronous ping,
 * and the caller blocks until all of them finish, then reads results back from the same objects.
 * The subnet overload builds those entries from a network address and a range of host numbers. The
 * single-address overload wraps one entry and returns its Result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// ICMP（Ping）による装置の応答確認
    /// </summary>
    /// <remarks>
    /// PingData.Result は応答ありで 200、応答なしで sc_statA.err_t_o、送信失敗で sc_statA.err_send_failed。
    /// PingData.IcmpState には IPStatus の値を入れる。
    /// </remarks>
    public class ProtocolIcmp : ProtocolCommon
    {
        /// <summary>
        /// 各 PingData のアドレスへ Ping を送り、結果を設定する
        /// </summary>
        /// <param name="pingData">送信先（結果を設定する）</param>
        /// <param name="nTimeout">応答待ち時間(ms)（PingData.Timeout の方が短ければそちら）</param>
        public int Ping(ref PingData[] pingData, int nTimeout)
        {
            if (null == pingData)
            {
                return (int)sc_statA.err_bad_argument;
            }
            List<Task> tasks = new List<Task>();
            foreach (PingData data in pingData)
            {
                // Null entries are skipped and keep whatever Result they already had.
                if (null != data)
                {
                    // Each host waits for the shorter of the call's timeout and its own Timeout.
                    tasks.Add(PingOneAsync(data, Math.Min(nTimeout, data.Timeout)));
                }
            }
            // PingOneAsync catches every exception, so WaitAll returns normally and this method
            // reports SUCCEEDED whatever the individual results are.
            Task.WaitAll(tasks.ToArray());
            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// 自アドレスのネットワーク内のホスト番号 nStartHostAddr～nEndHostAddr へ Ping を送る
        /// </summary>
        /// <param name="nMyIpAddr">自アドレス（第1オクテットを最下位バイトに置いた整数）</param>
        /// <param name="nSubnetMask">サブネットマスク（同上）</param>
        /// <param name="nStartHostAddr">開始ホスト番号</param>
        /// <param name="nEndHostAddr">終了ホスト番号</param>
        /// <param name="nTimeout">応答待ち時間(ms)</param>
        /// <param name="pingData">結果</param>
        public int Ping(int nMyIpAddr, int nSubnetMask, int nStartHostAddr, int nEndHostAddr, int nTimeout, ref PingData[] pingData)
        {
            if (nStartHostAddr > nEndHostAddr)
            {
                return (int)sc_statA.err_bad_argument;
            }
            int nNetwork = IPAddress.NetworkToHostOrder(nMyIpAddr & nSubnetMask);
            pingData = new PingData[nEndHostAddr - nStartHostAddr + 1];
            for (int i = 0; i < pingData.Length; i++)
            {
                pingData[i] = new PingData(IPAddress.HostToNetworkOrder(nNetwork | (nStartHostAddr + i)), nTimeout);
            }
            return Ping(ref pingData, nTimeout);
        }

        /// <summary>
        /// 1 台へ Ping を送る（既定の待ち時間 15 秒）
        /// </summary>
        /// <returns>応答ありで 200、応答なしで sc_statA.err_t_o、送信失敗で sc_statA.err_send_failed</returns>
        public int Ping(IPAddress iPAddr)
        {
            if (null == iPAddr)
            {
                return (int)sc_statA.err_bad_argument;
            }
            // BitConverter packs the four address bytes into the integer form PingData holds, and
            // PingData's own default timeout is used.
            PingData[] pingData = new PingData[] { new PingData(BitConverter.ToInt32(iPAddr.GetAddressBytes(), 0)) };
            // The return value here is always SUCCEEDED, so the outcome is read from the entry
            // instead.
            Ping(ref pingData, pingData[0].Timeout);
            return pingData[0].Result;
        }

        private static async Task PingOneAsync(PingData data, int nTimeout)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // ConfigureAwait(false) lets the continuation run without the caller's
                    // synchronization context, which matters because Ping blocks that thread in
                    // WaitAll.
                    PingReply reply = await ping.SendPingAsync(new IPAddress(Network.IntIPv4AddrToByteArry(data.IpAddr)), nTimeout).ConfigureAwait(false);
                    // IcmpState keeps the raw IPStatus even when Result reports a timeout.
                    data.IcmpState = (int)reply.Status;
                    data.Result = (IPStatus.Success == reply.Status) ? AcResult.SUCCEEDED : (int)sc_statA.err_t_o;
                }
            }
            catch (Exception ex)
            {
                // On an exception IcmpState is left unchanged; only Result and the log record the
                // failure.
                data.Result = (int)sc_statA.err_send_failed;
                SharedInstance.AppLog.Write(ex.ToString());
            }
        }
    }
}
