/*
 * Hands out even UDP port numbers in steps of two from one shared cursor under a lock;
 * setPortDuration replaces the constants range for later calls, and SetCurPort moves the cursor.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像・音声を受けるUDPポートの割り当て。範囲（constants の UdpPortStart / UdpPortEnd、
    /// なければ 40000〜59998）の中で前回使ったポートの次から偶数番号を順に渡す（RTP と RTCP で
    /// 2つ使うため）。コントロールが別のポートに移ったときは SetCurPort でそこから続ける。
    /// </summary>
    public static class RandomUdpPort
    {
        private const int DefaultStart = 40000;
        private const int DefaultEnd = 59998;
        private static readonly object _syncRoot = new object();
        private static int _curPort = -1;
        private static int _durationStart = -1;
        private static int _durationEnd = -1;

        /// <summary>次に使うポート番号</summary>
        public static int NextPortNumber()
        {
            lock (_syncRoot)
            {
                // A negative stored bound means none was set, so the constant or the default is
                // read again on every call.
                int start = _durationStart >= 0 ? _durationStart : Setting("UdpPortStart", DefaultStart);
                int end = _durationEnd >= 0 ? _durationEnd : Setting("UdpPortEnd", DefaultEnd);
                if (_curPort < start || _curPort >= end)
                {
                    // Outside the range, including the initial -1, a random even offset is chosen:
                    // with 40000 to 59998, Next(9999) gives 0 to 9998, so ports 40000 to 59996.
                    // Otherwise the cursor steps by two, so 59996 is followed by 59998, and the
                    // call after that picks a new random port.
                    _curPort = start + new Random().Next((end - start) / 2) * 2;
                }
                else
                {
                    _curPort += 2;
                }
                return _curPort;
            }
        }

        /// <summary>このプロセスの範囲（016 の LiveMonitorIP はモニタごとに範囲を分ける）。以後の割り当てはこの中で行う</summary>
        public static void setPortDuration(int start, int end)
        {
            lock (_syncRoot)
            {
                _durationStart = start;
                _durationEnd = end;
            }
        }

        /// <summary>コントロールが実際に使ったポート</summary>
        public static void SetCurPort(int port)
        {
            lock (_syncRoot)
            {
                _curPort = port;
            }
        }

        private static int Setting(string key, int defaultValue)
        {
            FW.Common.ConstantManager constants = FW.Common.ConstantManager.Instance;
            return constants.CheckKey(key) ? constants.GetAsInt(key) : defaultValue;
        }
    }
}
