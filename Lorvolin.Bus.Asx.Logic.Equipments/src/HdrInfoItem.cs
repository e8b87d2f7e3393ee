/*
 * Holds one camera channel's settings as read from a CGI block and converts the raw strings into
 * typed values. The parsing constructors clip the title, resolve the model to a catalog name
 * through EquipmentManager with "other" as the fallback, require a numeric port, give the audio
 * values defaults, and keep credentials only when they are non-empty, with the password held as a
 * SecureString. The shorter constructors build entries from a model or a title alone and pass
 * fixed strings to the CatalogInfoHelper conversions. After construction the only settable values
 * are the two catalog names, the version and the three auto-properties.
 */
using System;
using System.Security;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using static Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>Hdr.cgiから取得したブロックの値を保持するデータ型です。</summary>
    public class HdrInfoItem
    {
        /// <summary>派生機種の元になる機種名（機器が知らせるときだけ。機種の判別で表示用の機種名の次に使う）</summary>
        public string BaseCatalogName { get; set; }

        /// <summary>AIプライバシーガード（機器が知らせるときだけ。知らせない機器は 0: なし）</summary>
        public int AIPrivacyGuard { get; set; }

        /// <summary>AIプライバシーガードのチャンネル（同上）</summary>
        public int AIPrivacyGuardCh { get; set; }

        // カメラ情報取得CGIから取得された値:
        private short _channel;
        /// <summary>
        /// The trailing comments give the CGI key each field is read from; fields without one are
        /// filled by lookup, by a constructor argument or by a setter.
        /// </summary>
        private float _frameRate;           // mjpeg_rate
        private CompressType _compressType; // mjpeg_comp
        private PanTiltType _panTiltType;   // cam_type
        private string _cameraTitle;        // cam_title
        private string _dispCatalogName;       // cam_model
        /// <summary>
        /// Resolved through EquipmentManager.FindCatalogName rather than read directly; it becomes
        /// "other" when the lookup returns null.
        /// </summary>
        private string _catalogName;
        private string _ipAddress;          // cam_address
        private int _port;                  // cam_port
        private string _userId;             // cam_id
        /// <summary>
        /// Stays null when no password was supplied, so Password can return null.
        /// </summary>
        private SecureString _password;     // cam_passwd
        private int _audioBitrate;          // cam_audiobitrte
        private int _audioInterval;         // cam_audiointrvl
        private string _version;
        /// <summary>
        /// Stays -1 unless the allocation constructor sets it; the twelve-string constructor passes
        /// -1 explicitly.
        /// </summary>
        private int _allocId = -1;
        /// <summary>
        /// Digest survives only in constructors that never parse an authentication string; the
        /// parsing constructor overwrites it and falls back to Basic.
        /// </summary>
        private AuthenticationType _authentication = AuthenticationType.Digest;  // cam_authenticate
        /// <summary>
        /// Only the cipher-aware constructor sets this; every other constructor leaves it false.
        /// </summary>
        private bool _ssl;                  // cam_ssl

        /// <summary>IPAddressを持つ機器情報を初期化する</summary>
        public HdrInfoItem(
            short channel, string liveRate, string liveComp, string camType, string camTitle,
            string camModel, string camAddress, string camPort, string camUserId, string camPassword,
            string camAudioBitrate, string camAudioInterval, string authentication)
        {
            _channel = channel;
            _frameRate = CatalogInfoHelper.ToFrameRate(liveRate);
            _panTiltType = CatalogInfoHelper.ToPanTiltType(camType);

            // ASR-500で表示する機器のタイトルはCU-50と仕様を合わせる
            if (camTitle == null)
            {
                // The null check comes first because the Length test below would otherwise throw
                // NullReferenceException instead of a named argument error.
                throw new ArgumentNullException("camTitle");
            }

            // Titles longer than 24 characters are cut rather than rejected: a 30-character title
            // keeps its first 24.
            if (camTitle.Length <= 24)
            {
                _cameraTitle = camTitle;
            }
            else
            {
                _cameraTitle = camTitle.Substring(0, 24);
            }

            // The lookup result only sets CatalogName, while DispCatalogName always keeps the raw
            // model string. For an unknown model, the display name is the model text and the
            // catalog name is "other".
            string catalogName = EquipmentManager.Instance.FindCatalogName(camModel, false);
            _dispCatalogName = camModel;
            if (catalogName != null)
            {
                _catalogName = catalogName;
            }
            else
            {
                _catalogName = "other";
            }

            _compressType = CatalogInfoHelper.ToCompressType(liveComp);
            // A null or empty address, user id or password leaves its field null rather than
            // storing an empty string.
            if (string.IsNullOrEmpty(camAddress) == false)
            {
                _ipAddress = camAddress;
            }

            if (string.IsNullOrEmpty(camUserId) == false)
            {
                _userId = camUserId;
            }

            if (string.IsNullOrEmpty(camPassword) == false)
            {
                // The plain-text password is converted to a SecureString by SecureStringConverter,
                // and only that result is kept in this object.
                _password = SecureStringConverter.Encode(camPassword);
            }

            // The port is mandatory: null, empty or non-numeric text such as "abc" throws
            // ArgumentException with the bad value in the message, so no item is created.
            int ws;
            if (int.TryParse(
                camPort, out ws))
            {
                _port = ws;
            }
            else
            {
                throw new ArgumentException("camPort不正:" + camPort);
            }

            ws = 0;

            if (int.TryParse(
              camAudioBitrate, out ws))
            {
                _audioBitrate = ws;
            }
            else
            {
                // An unparsable bitrate, including null or empty, becomes 32 instead of failing.
                _audioBitrate = 32;
            }

            ws = 0;

            if (int.TryParse(camAudioInterval, out ws))
            {
                _audioInterval = ws;
            }
            else
            {
                // An unparsable interval likewise becomes 40.
                _audioInterval = 40;
            }

            // Only the integer values of Basic and Digest are accepted. Any other number, or text
            // that is not a number, selects Basic, so Digest is kept only when the string equals
            // Digest's enum value.
            if (int.TryParse(authentication, out ws))
            {
                if (ws == (int)AuthenticationType.Basic || ws == (int)AuthenticationType.Digest)
                {
                    _authentication = (AuthenticationType)ws;
                }
                else
                {
                    _authentication = AuthenticationType.Basic;
                }
            }
            else
            {
                _authentication = AuthenticationType.Basic;
            }
        }
        /// <summary>
        /// 録画装置のカメラ情報CGIの文字列から作る（認証方式のあとにカメラの暗号化キー、SSL、暗号化が
        /// 続く形式）。SSL は 1 で有効。暗号化の設定は項目に残さない。
        /// </summary>
        public HdrInfoItem(
            short channel, string liveRate, string liveComp, string camType, string camTitle,
            string camModel, string camAddress, string camPort, string camUserId, string camPassword,
            string camAudioBitrate, string camAudioInterval, string authentication,
            string cipherKey, short ssl, short cipher)
            : this(channel, liveRate, liveComp, camType, camTitle, camModel, camAddress, camPort, camUserId, camPassword,
                   camAudioBitrate, camAudioInterval, authentication)
        {
            // ssl equal to 1 turns HTTPS on, and any other value, such as 0 or 2, leaves Ssl
            // false. The chained authentication-parsing constructor has already run before this
            // line.
            _ssl = (ssl == 1);
        }


        /// <summary>機器名だけで機器情報を初期化する</summary>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        public HdrInfoItem(short channel, string dispCatalogName, string catalogName)
        {
            _channel = channel;
            // With no title supplied, the channel number becomes the title: channel 5 gives "5".
            _cameraTitle = channel.ToString("d");
            // This form has no live settings to parse, so the conversions get fixed inputs;
            // address, credentials and port stay null or 0.
            _frameRate = CatalogInfoHelper.ToFrameRate("0");
            _compressType = CatalogInfoHelper.ToCompressType("");
            _panTiltType = CatalogInfoHelper.ToPanTiltType("1");

            // Only dispCatalogName is null-checked; catalogName is stored as given and may be
            // null.
            if (dispCatalogName != null)
            {
                _catalogName = catalogName;
                _dispCatalogName = dispCatalogName;
            }
            else
            {
                throw new ArgumentNullException("camModel");
            }
        }

        /// <summary>機器名とアロケーションで機器情報を初期化する</summary>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="channel">アロケーション</param>
        public HdrInfoItem(short channel, string dispCatalogName, string catalogName, string cameraName)
        {
            _channel = channel;
            // The title is taken as passed, with no null check or length limit, unlike the parsing
            // constructors.
            _cameraTitle = cameraName;
            _frameRate = CatalogInfoHelper.ToFrameRate("0");
            _compressType = CatalogInfoHelper.ToCompressType("");
            _panTiltType = CatalogInfoHelper.ToPanTiltType("1");

            if (dispCatalogName != null)
            {
                _catalogName = catalogName;
                _dispCatalogName = dispCatalogName;
            }
            else
            {
                throw new ArgumentNullException("camModel");
            }
        }

        /// <summary>Driver情報上記を保持するフィルタの機器情報を初期化する</summary>
        /// <param name="camTitle">カメラのタイトル</param>
        /// <param name="channel">チャンネル</param>
        public HdrInfoItem(string camTitle, short channel)
        {
            _channel = channel;
            _frameRate = CatalogInfoHelper.ToFrameRate("0");
            _compressType = CatalogInfoHelper.ToCompressType("");
            _panTiltType = CatalogInfoHelper.ToPanTiltType("2");

            if (camTitle != null)
            {
                // Here an over-long title is rejected, not clipped: a 17-character title throws
                // ArgumentException, where the parsing constructors would truncate it.
                if (camTitle.Length <= 16)
                {
                    _cameraTitle = camTitle;
                }
                else
                {
                    throw new ArgumentException("camTitle不正:" + camTitle);
                }
            }
            else
            {
                throw new ArgumentNullException("camTitle");
            }

            _catalogName = "other";
            _dispCatalogName = "ohter";
            _ipAddress = "0.0.0.0";
            _port = 0;
        }

        /// <summary>
        /// 認証方式のない形式（065 POS の端末一覧: 端末番号を camPort に置く）。認証は Digest のまま、
        /// 割り当て ID はなし (-1)。
        /// </summary>
        public HdrInfoItem(
            short channel, string liveRate, string liveComp, string camType, string camTitle,
            string camModel, string camAddress, string camPort, string camUserId, string camPassword,
            string camAudioBitrate, string camAudioInterval)
            : this(channel, liveRate, liveComp, camType, camTitle, camModel, camAddress, camPort, camUserId, camPassword,
                   camAudioBitrate, camAudioInterval, -1)
        {
        }

        /// <summary>IPAddressを持つ機器情報を初期化する予定</summary>
        public HdrInfoItem(
            short channel, string liveRate, string liveComp, string camType, string camTitle,
            string camModel, string camAddress, string camPort, string camUserId, string camPassword,
            string camAudioBitrate, string camAudioInterval, int id)
        {
            // Parses the same way as the authentication constructor, but allows titles up to 60
            // characters and takes no authentication argument. As a result, Authentication keeps
            // its Digest default and Ssl stays false.
            _channel = channel;
            _frameRate = CatalogInfoHelper.ToFrameRate(liveRate);
            _panTiltType = CatalogInfoHelper.ToPanTiltType(camType);

            // FMCのタイトルはCUより広くする
            if (camTitle == null)
            {
                throw new ArgumentNullException("camTitle");
            }

            if (camTitle.Length <= 60)
            {
                _cameraTitle = camTitle;
            }
            else
            {
                // A 75-character title keeps its first 60.
                _cameraTitle = camTitle.Substring(0, 60);
            }

            string catalogName = EquipmentManager.
                Instance.FindCatalogName(camModel, false);

            _dispCatalogName = camModel;
            if (catalogName != null)
            {
                _catalogName = catalogName;
            }
            else
            {
                _catalogName = "other";
            }

            _compressType = CatalogInfoHelper.ToCompressType(liveComp);
            if (string.IsNullOrEmpty(camAddress) == false)
            {
                _ipAddress = camAddress;
            }

            if (string.IsNullOrEmpty(camUserId) == false)
            {
                _userId = camUserId;
            }

            if (string.IsNullOrEmpty(camPassword) == false)
            {
                _password = SecureStringConverter.Encode(camPassword);
            }

            int ws;
            if (int.TryParse(
                camPort, out ws))
            {
                _port = ws;
            }
            else
            {
                throw new ArgumentException("camPort不正:" + camPort);
            }

            ws = 0;

            if (int.TryParse(
              camAudioBitrate, out ws))
            {
                _audioBitrate = ws;
            }
            else
            {
                _audioBitrate = 32;
            }

            ws = 0;

            if (int.TryParse(camAudioInterval, out ws))
            {
                _audioInterval = ws;
            }
            else
            {
                _audioInterval = 40;
            }

            // アロケーションIDを取得
            _allocId = id;
        }

        /// <summary>カメラのChannel。</summary>
        public short Channel
        {
            get { return _channel; }
        }

        /// <summary>
        /// カメラのフレームレート。
        /// 説明省略時は未接続時のフレームレート。
        /// </summary>
        public float FrameRate
        {
            get { return _frameRate; }
        }

        /// <summary>
        /// カメラの圧縮形式。
        /// 説明省略時は未接続時の圧縮方式。
        /// </summary>
        public CompressType CompressType
        {
            get { return _compressType; }
        }

        /// <summary>
        /// パンチルト有無。
        /// 説明省略時は未接続時のパン・チルト情報。
        /// </summary>
        public PanTiltType PanTiltType
        {
            get { return _panTiltType; }
        }

        /// <summary>カメラのタイトル。</summary>
        public string CameraTitle
        {
            get { return _cameraTitle; }
        }

        /// <summary>表示用機器カタログ名。</summary>
        public string DispCatalogName
        {
            get { return _dispCatalogName; }
            // The setter lets callers replace the display name later; nothing re-checks it against
            // CatalogName.
            set { _dispCatalogName = value; }
        }

        /// <summary>機器情報ファイル名（機器カタログ名）。</summary>
        public string CatalogName
        {
            get { return _catalogName; }
            // The setter overrides the lookup result, including the "other" fallback.
            set { _catalogName = value; }
        }

        /// <summary>カメラのIPアドレス（IPv4 or IPv6 or ホスト名）。</summary>
        public string IPAddress
        {
            get { return _ipAddress; }
        }

        /// <summary>カメラホストの開放ポート番号。</summary>
        public int Port
        {
            get { return _port; }
        }

        /// <summary>カメラのHTTP認証ユーザID。</summary>
        public string UserId
        {
            get { return _userId; }
        }

        /// <summary>カメラのHTTP認証パスワード。</summary>
        public SecureString Password
        {
            // Null when no password was given, so callers must check before use.
            get { return _password; }
        }

        /// <summary>音声ビットレート設定値。</summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
        }

        /// <summary>音声パケット間隔設定値。</summary>
        public int AudioInterval
        {
            get { return _audioInterval; }
        }

        /// <summary>ファームウェアバージョン。</summary>
        public string Version
        {
            get { return _version; }
            // No constructor sets the version, so it is null until a caller assigns it.
            set { this._version = value; }
        }

        /// <summary>アロケーション</summary>
        public int AllocID
        {
            // -1 means no allocation was supplied.
            get { return _allocId; }
        }

        /// <summary>認証タイプ（BASIC,DIGEST）</summary>
        public AuthenticationType Authentication
        {
            get { return _authentication; }
        }

        /// <summary>SSLの使用(プロトコルHTTPS使用有無情報)</summary>
        public bool Ssl
        {
            get { return this._ssl; }
        }
    }
}
