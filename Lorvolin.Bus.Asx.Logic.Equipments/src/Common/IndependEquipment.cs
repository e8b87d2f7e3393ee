/*
 * Base for the equipment objects built by EquipmentManager. It holds identity, connection details
 * and the health-check result, and hands out the video controls and commands described by the
 * equipment type. A caller first runs one of the Load overloads, which store only the ID, type and
 * version; derived classes fill the connection fields, and ConvertHostNameToIpAddress then
 * resolves host and proxy into the converted fields. AfterLogOn records the frame rate to share
 * out. QueryCommand creates each command once per object and keeps it in a locked dictionary, so
 * every later query gets the same instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器コンポーネントの基底クラス。
    /// EquipmentManager が Equipments.xml の assembly/class から作る機器（カメラ・デコーダ・マイク・
    /// POS・顔照合サーバ、録画装置は ExistingRecorder 経由）の共通部分: 機器種別と ID、接続情報
    /// （ホスト・ポート・ログオンID/パスワード・プロキシ・SSL・認証方式）、ヘルスチェック結果、
    /// Equipments.xml のコマンド（機器ごとに1つ作って使い回す）と映像コントロールの生成。
    /// 接続情報は派生クラスが Load の中で DB から読んで設定する。
    /// </summary>
    public abstract class IndependEquipment : IEquipment
    {
        #region メンバ変数

        /// <summary>機器ID（レコーダ配下のカメラでは親レコーダのID）</summary>
        protected int _equipmentId;
        /// <summary>レコーダ配下のカメラのカメラID（独立型では0）</summary>
        protected int _childId;
        /// <summary>機器種別（Equipments.xml の equipment 要素）</summary>
        protected EquipmentType _equipmentType;
        /// <summary>機器のバージョン</summary>
        protected string _version;

        /// <summary>ホスト名（DB登録値）</summary>
        protected string _hostName = string.Empty;
        /// <summary>ホスト名をIPアドレスに変換した値</summary>
        protected string _convertedHostName = string.Empty;
        /// <summary>HTTPポート</summary>
        protected int _httpPort;
        /// <summary>ログオンID</summary>
        protected string _userName = string.Empty;
        /// <summary>ログオンパスワード</summary>
        protected SecureString _password = new SecureString();
        /// <summary>プロキシを使うか</summary>
        protected bool _proxySetting;
        /// <summary>プロキシサーバー名</summary>
        protected string _proxyName = string.Empty;
        /// <summary>プロキシサーバー名をIPアドレスに変換した値</summary>
        protected string _convertedProxyName = string.Empty;
        /// <summary>プロキシポート</summary>
        protected int _proxyPort;
        /// <summary>接続モード（UDPに切り替えるか）</summary>
        protected bool _internetModeSetting;
        /// <summary>HTTPSで接続するか（機器設定）</summary>
        protected bool _sslFlag;
        /// <summary>HTTPSで接続するか（カメラ設定）</summary>
        protected bool _ssl;
        /// <summary>HTTP認証方式</summary>
        protected HttpConnection.AuthenticationType _authentication = HttpConnection.AuthenticationType.Digest;
        /// <summary>自動追尾設定</summary>
        protected int _autoTracking;
        /// <summary>旋回台の種別</summary>
        protected MikamiType _mikami;
        /// <summary>外部制御装置の種別</summary>
        protected ZentelixType _zentelix;
        /// <summary>暗号化録画</summary>
        protected bool _cipher;
        /// <summary>暗号化キー</summary>
        protected string _cipherKey = string.Empty;
        /// <summary>表示用カタログ名</summary>
        protected string _dispCatalogName = string.Empty;
        /// <summary>基本カタログ名</summary>
        protected string _baseCatalogName = string.Empty;
        /// <summary>4ストリームモード</summary>
        protected int _fourStreamMode;
        /// <summary>ヘルスチェック結果</summary>
        protected HealthCheckStatus _healthCheckStatus = HealthCheckStatus.NoOperation;

        /// <summary>AfterLogOn で割り当てられた全体フレームレート</summary>
        private int _allFrameRate;
        /// <summary>機器のブラウザを複数開いてよいか</summary>
        private bool _multiBrowser;
        /// <summary>作成済みのコマンド（Key:コマンド名）</summary>
        private readonly Dictionary<string, ICommand> _commands = new Dictionary<string, ICommand>();

        #endregion

        #region IEquipment

        /// <summary>
        /// 機器のロード: ID・種別・バージョンを保存する。接続情報は派生クラスが読む。
        /// </summary>
        public virtual void Load(int id, EquipmentType equipmentType, string version)
        {
            // Only the ID, type and version change. _childId keeps its earlier value, which is 0
            // on a new object.
            _equipmentId = id;
            _equipmentType = equipmentType;
            _version = version;
        }

        /// <summary>
        /// 機器のロード（接続先の DataModel 環境付き）。既定では接続情報を使わずに読む。
        /// </summary>
        public virtual void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // The connection string is not used here; a subclass that needs it overrides this
            // overload.
            Load(id, equipmentType, version);
        }

        /// <summary>
        /// レコーダ配下の機器のロード: 親機器のIDで保存し、子（カメラ）のIDを覚える。
        /// 派生クラスの Load から呼ばれるので、仮想の Load は呼ばない。
        /// </summary>
        /// <param name="id">親機器ID</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="version">バージョン</param>
        /// <param name="childType">子の種別（"Camera"）</param>
        /// <param name="childId">子のID</param>
        public void Load(int id, EquipmentType equipmentType, string version, string childType, int childId)
        {
            _equipmentId = id;
            _equipmentType = equipmentType;
            _version = version;
            // The child ID is what tells apart cameras that share one recorder's _equipmentId.
            // childType is not stored.
            _childId = childId;
        }

        /// <summary>
        /// ログオン後の処理: このプロセスに割り当てられたフレームレートを覚える。
        /// </summary>
        public virtual void AfterLogOn(int allFrameRate)
        {
            // The value is only stored and is returned by AllFrameRate. FrameRateCalculation
            // treats a value of zero or less as 30 per screen.
            _allFrameRate = allFrameRate;
        }

        /// <summary>
        /// 映像コントロールの生成（dewarp 判定付き）。既定では判定を使わない生成に任せる。
        /// </summary>
        public virtual IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // dewarpCheckResult is dropped, so overriding only the two-argument overload changes
            // both creation paths.
            return NewVideoActiveX(cameraId, type);
        }

        /// <summary>
        /// 映像コントロールの生成: Equipments.xml の controls にある type のコントロールを作り、機器と
        /// カメラを設定する。映像を持たない機器は controls を持たないので ArgumentException になる。
        /// </summary>
        public virtual IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // If the created control does not implement IVideoActiveX, this cast throws
            // InvalidCastException.
            IVideoActiveX activeX = (IVideoActiveX)_equipmentType.NewControl(type);
            // The IDs are set straight after creation, so HDVideo.ChannelNo and other readers can
            // resolve the camera. For a camera under a recorder, _equipmentId is the parent
            // recorder's ID.
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;
            return activeX;
        }

        /// <summary>映像コントロールのイベント削除（イベントを受ける機器が上書きする）</summary>
        public virtual void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>映像コントロールのイベント追加（イベントを受ける機器が上書きする）</summary>
        public virtual void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>
        /// コマンドの問合せ: Equipments.xml の commands にあるコマンドを、この機器について初回に作り
        /// 以後は同じインスタンスを返す（イベントの登録と実行が別の問合せでも同じ部品に届くように）。
        /// 機器にないコマンドは NotImplemented。
        /// </summary>
        public virtual CommandInfo QueryCommand(string name, IQueryParameter queryParameter)
        {
            // The name is checked before the lock is taken, so an unknown name never creates an
            // object or waits on other threads.
            if (!_equipmentType.ContainsCommandName(name))
            {
                return new CommandInfo(CommandStatus.NotImplemented, null);
            }
            ICommand command;
            // Lookup and creation happen under one lock, so two threads asking for the same new
            // name both get a single instance. NewCommand runs while the lock is held, so a slow
            // constructor delays every other query on this object.
            lock (_commands)
            {
                if (!_commands.TryGetValue(name, out command))
                {
                    // The command is given this equipment so it can read connection properties
                    // such as HostName and Authentication.
                    command = _equipmentType.NewCommand(name, this);
                    _commands.Add(name, command);
                }
            }
            return new CommandInfo(CommandStatus.Ok, command);
        }

        /// <summary>
        /// 機器種別の情報（Equipments.xml の information）。ない情報は null。
        /// </summary>
        public virtual string GetInfo(string name, object additionalInfo)
        {
            string value;
            // The bool result is ignored; the method returns whatever TryGetInfo leaves in the out
            // variable.
            _equipmentType.TryGetInfo(name, out value);
            return value;
        }

        /// <summary>
        /// コマンドを持つかの確認（問合せでインスタンスは作らない）。
        /// </summary>
        public virtual bool IsQueryCommand(string name, IQueryParameter queryParameter)
        {
            // Unlike QueryCommand, this never creates or caches a command.
            return _equipmentType.ContainsCommandName(name);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ホスト名・プロキシ名をIPアドレスに変換して ConvertedHostName・ConvertedProxyName に置く。
        /// IPアドレスはそのまま。名前が引けなければ false。
        /// </summary>
        public bool ConvertHostNameToIpAddress()
        {
            string host;
            // A failed host lookup returns before the proxy is tried, and neither converted field
            // changes.
            if (!TryConvert(_hostName, out host))
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "ConvertHostNameToIpAddress() ★ホスト名変換失敗 host=" + _hostName);
                return false;
            }
            // proxy starts as the raw proxy name, so with proxies off it is copied unchanged.
            // Example: if "camera1" resolves and the proxy is off, ConvertedProxyName ends up
            // equal to ProxyName.
            string proxy = _proxyName;
            if (_proxySetting && !TryConvert(_proxyName, out proxy))
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "ConvertHostNameToIpAddress() ★プロキシ名変換失敗 proxy=" + _proxyName);
                return false;
            }
            // Both fields are assigned only after both conversions succeed, so any failure keeps
            // the earlier converted values.
            _convertedHostName = host;
            _convertedProxyName = proxy;
            return true;
        }

        private static bool TryConvert(string name, out string address)
        {
            // The output is preset to the input, so the early success path passes the name through
            // unchanged.
            address = name;
            IPAddress ip;
            // Null, empty or a literal IPv4 or IPv6 address counts as success and is returned as
            // given, with no DNS query.
            if (string.IsNullOrEmpty(name) || IPAddress.TryParse(name, out ip))
            {
                return true;
            }
            try
            {
                // The first resolved entry is taken, whichever address family it is. An empty list
                // throws IndexOutOfRangeException, which is caught below and reported as false.
                address = Dns.GetHostEntry(name).AddressList[0].ToString();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// 認証方式を映像コントロールの SetUserAuth のモードにする（なし 0、Basic 1、Digest 2）。
        /// </summary>
        public int ConvertAuthentication(HttpConnection.AuthenticationType authentication)
        {
            // Example: Basic gives 1 and Digest gives 2. Any other authentication value gives 0.
            switch (authentication)
            {
                case HttpConnection.AuthenticationType.Basic:
                    return 1;
                case HttpConnection.AuthenticationType.Digest:
                    return 2;
                default:
                    return 0;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>VIサーバーのカメラごとの有効状態（カメラID → 有効）。ヘルスチェックのたびに比べて置き換える</summary>
        public Dictionary<uint, bool> VIIsCameraEnable { get; set; } = new Dictionary<uint, bool>();

        /// <summary>機器ID</summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        /// <summary>レコーダ配下のカメラID</summary>
        public int ChildId
        {
            get { return _childId; }
        }

        /// <summary>バージョン</summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>ホスト名</summary>
        public string HostName
        {
            get { return _hostName; }
        }

        /// <summary>IPアドレスに変換したホスト名</summary>
        public string ConvertedHostName
        {
            get { return _convertedHostName; }
        }

        /// <summary>HTTPポート</summary>
        public int HttpPort
        {
            get { return _httpPort; }
        }

        /// <summary>ログオンID</summary>
        public string UserName
        {
            get { return _userName; }
        }

        /// <summary>ログオンパスワード</summary>
        public SecureString Password
        {
            get { return _password; }
        }

        /// <summary>プロキシを使うか</summary>
        public bool ProxySetting
        {
            get { return _proxySetting; }
        }

        /// <summary>プロキシサーバー名</summary>
        public string ProxyName
        {
            get { return _proxyName; }
        }

        /// <summary>IPアドレスに変換したプロキシサーバー名</summary>
        public string ConvertedProxyName
        {
            get { return _convertedProxyName; }
        }

        /// <summary>プロキシポート</summary>
        public int ProxyPort
        {
            get { return _proxyPort; }
        }

        /// <summary>接続モード</summary>
        public bool InternetModeSetting
        {
            get { return _internetModeSetting; }
        }

        /// <summary>HTTPSで接続するか（機器設定）</summary>
        public bool SslFlag
        {
            get { return _sslFlag; }
        }

        /// <summary>HTTPSで接続するか（カメラ設定）</summary>
        public bool Ssl
        {
            get { return _ssl; }
        }

        /// <summary>URLのスキーム（"http" / "https"）</summary>
        public string SSLString
        {
            // The scheme follows the equipment setting _sslFlag, not the camera setting _ssl.
            get { return _sslFlag ? "https" : "http"; }
        }

        /// <summary>HTTP認証方式</summary>
        public HttpConnection.AuthenticationType Authentication
        {
            get { return _authentication; }
        }

        /// <summary>自動追尾設定</summary>
        public int AutoTracking
        {
            get { return _autoTracking; }
        }

        /// <summary>旋回台の種別</summary>
        public MikamiType Mikami
        {
            get { return _mikami; }
        }

        /// <summary>暗号化録画</summary>
        public bool Cipher
        {
            get { return _cipher; }
        }

        /// <summary>暗号化キー</summary>
        public string CipherKey
        {
            get { return _cipherKey; }
        }

        /// <summary>表示用カタログ名</summary>
        public string DispCatalogName
        {
            get { return _dispCatalogName; }
        }

        /// <summary>4ストリームモード</summary>
        public int FourStreamMode
        {
            get { return _fourStreamMode; }
        }

        /// <summary>全体フレームレート（AfterLogOn で設定）</summary>
        public int AllFrameRate
        {
            get { return _allFrameRate; }
        }

        /// <summary>機器のブラウザを複数開いてよいか</summary>
        public bool MultiBrowser
        {
            // Nothing in this class sets this flag; it keeps whatever outside code assigns, and is
            // false until then.
            get { return _multiBrowser; }
            set { _multiBrowser = value; }
        }

        /// <summary>ヘルスチェック結果</summary>
        public HealthCheckStatus HealthCheckResult
        {
            // The result starts as NoOperation and stays so until a caller stores a health-check
            // result.
            get { return _healthCheckStatus; }
            set { _healthCheckStatus = value; }
        }

        #endregion
    }
}
