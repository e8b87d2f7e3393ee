/*
 * Holds one DVR entry read from the CSV by TalvatoDvrManager: host name, port and display name,
 * stored as public mutable fields.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// TalvatoDvr情報クラス
    /// </summary>
    public class TalvatoDvrData
    {
        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName;

        /// <summary>
        /// ポート
        /// </summary>
        public int Port;

        /// <summary>
        /// 表示名
        /// </summary>
        public string Name;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="host">ホスト名</param>
        /// <param name="port">ポート</param>
        /// <param name="name">表示名</param>
        public TalvatoDvrData(string host, int port, string name)
        {
            // Values are stored without checks. The 0–65535 port range is enforced by the CSV
            // reader, not here.
            HostName = host;
            Port = port;
            Name = name;
        }
    }
}
