/*
 * Holds the outcome of a log-on reply: the result code, UID, delivery mode, and the address, ports
 * and bitrate code that go with that mode. LogOnCgiRetAnalyzer fills only the fields each mode
 * uses and leaves the rest at the values CameraDataClear sets.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// LogOn情報
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        /// <summary>
        /// Defaults come from CameraDataClear, called by the constructor, rather than from field
        /// initializers.
        /// </summary>
        private LogOnResult _logOnResult;
        /// <summary>
        /// The UID is kept as the reply's text and is "0" when cleared.
        /// </summary>
        private string _uid;
        private Delivery _delivery;
        /// <summary>
        /// Filled only for multicast delivery and empty otherwise.
        /// </summary>
        private string _multicastAddress;
        private int _multicastPort;
        private int _httpPort;
        /// <summary>
        /// Receive port for manual or automatic unicast; it stays 0 for multicast.
        /// </summary>
        private int _inPort;
        /// <summary>
        /// Holds the 0 or 1 code set by the analyzer rather than the reported rate.
        /// </summary>
        private int _bitrate;

        /// <summary>
        /// 判定結果
        /// </summary>
        public LogOnResult Result
        {
            get { return _logOnResult; }
            set { _logOnResult = value; }
        }

        /// <summary>
        /// ユーザID
        /// </summary>
        public string Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// 配信方法
        /// </summary>
        public Delivery Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        /// <summary>
        /// マルチキャストアドレス
        /// </summary>
        public string MulticastAddress
        {
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }

        /// <summary>
        ///マルチキャストポート
        /// </summary>
        public int MulticastPort
        {
            get { return _multicastPort; }
            set { _multicastPort = value; }
        }

        /// <summary>
        /// HTTPポート
        /// </summary>
        public int HttpPort
        {
            get { return _httpPort; }
            set { _httpPort = value; }
        }

        /// <summary>
        /// ユニキャストポート
        /// </summary>
        public int InPort
        {
            get { return _inPort; }
            set { _inPort = value; }
        }

        /// <summary>
        /// Bitrate
        /// </summary>
        public int Bitrate
        {
            get { return _bitrate; }
            set { _bitrate = value; }
        }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Every new instance starts with Result NoOperation, UID "0" and zero ports, which
            // callers overwrite as needed.
            CameraDataClear();
        }

        #region ICloneable メンバー

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // A shallow copy gives an independent object here, because every field is a value type
            // or an immutable string.
            return MemberwiseClone();
        }

        #endregion

        #region クリア

        /// <summary>
        /// 情報をクリアする
        /// </summary>
        public void CameraDataClear()
        {
            // NoOperation marks a result that no analysis has set yet; LogOnCgiRetAnalyzer
            // replaces it with NG or another result.
            _logOnResult = LogOnResult.NoOperation;
            _uid = "0";
            _delivery = Delivery.NoOperation;
            _multicastAddress = string.Empty;
            _multicastPort = 0;
            _httpPort = 0;
            _inPort = 0;
            _bitrate = 0;
        }

        #endregion
    }
}
