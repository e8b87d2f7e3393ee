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

        /// <summary>次に使うポート番号</summary>
        public static int NextPortNumber()
        {
            lock (_syncRoot)
            {
                int start = Setting("UdpPortStart", DefaultStart);
                int end = Setting("UdpPortEnd", DefaultEnd);
                if (_curPort < start || _curPort >= end)
                {
                    _curPort = start + new Random().Next((end - start) / 2) * 2;
                }
                else
                {
                    _curPort += 2;
                }
                return _curPort;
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
