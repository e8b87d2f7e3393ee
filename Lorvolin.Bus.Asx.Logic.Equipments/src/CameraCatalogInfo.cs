/*
 * Builds a per-camera record from one HDR entry of a device's info reply and adds the catalog
 * version and time zone supplied by the caller. The constructor looks up the equipment type for
 * the catalog name and version. Its "Type" and "IndependenceType" entries decide how the encoder
 * channel is found: taken from the HDR channel, fixed at 1, or parsed from the end of the display
 * catalog name by GetEncoderChannel. For fisheye servers, that encoder channel then decides the
 * pan/tilt type. Most values are read-only after construction; only the four resolution values can
 * be set later.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Security;
using Lorvolin.Bus.Asx.FW.Equipments;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Info.cgiで取得した情報のうちのカメラ情報を保持するクラスです。
    /// </summary>
    public class CameraCatalogInfo
    {
        private short _channel;
        private string _catalogName;
        private string _dispCatalogName;
        private short _encoderChannel;
        private string _version;
        private string _cameraTitle;
        private string _userId;
        private SecureString _password;
        private string _ipAddress;
        private int _port;
        private PanTiltType _panTiltType;
        private int _timeZone;
        private float _frameRate;
        private CompressType _compressType;
        private int _audioBitrate;
        private int _audioInterval;
        /// <summary>
        /// The constructor does not set these four values; they start at 0 and are filled in later
        /// through their setters.
        /// </summary>
        private int _resolutionValue;
        private int _h264ResolutionValue;
        private int _resolutionValue2;
        private int _h264ResolutionValue2;
        private int _allocId;
        private HttpConnection.AuthenticationType _authentication;

        /// <summary>
        /// オブジェクトを生成します。
        /// </summary>
        /// <param name="hdrInfoItem">HDRタグ情報</param>
        /// <param name="version">カナログバージョン</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <exception cref="System.ArgumentNullException">引数がNullでした。</exception>
        /// <exception cref="System.ArgumentException">引数がNullまたはEmptyでした。</exception>
        public CameraCatalogInfo(HdrInfoItem hdrInfoItem, string version, int timeZone)
        {
            // Only hdrInfoItem is checked; the version string goes to the equipment type lookup as
            // given.
            if (hdrInfoItem == null) throw new System.ArgumentNullException("hdrInfoItem");
            _channel = hdrInfoItem.Channel;
            _catalogName = hdrInfoItem.CatalogName;
            _dispCatalogName = hdrInfoItem.DispCatalogName;
            _version = version;
            _allocId = hdrInfoItem.AllocID;
            // The lookup needs both the catalog name and the version, so _catalogName and _version
            // must be assigned before this point.
            EquipmentType equipmentType =
                EquipmentManager.Instance.GetEquipmentType(_catalogName, _version);
            string type = equipmentType.GetInfo("Type");
            // These are exact, case-sensitive string comparisons, so any other spelling of the
            // type skips the encoder path.
            if (("Encoder" == type))
            {
                string independenceTypeString = equipmentType.GetInfo("IndependenceType");
                // Independent encoders map each channel to itself, so HDR channel 3 gives encoder
                // channel 3.
                if ("True" == independenceTypeString)
                {
                    // ９Ｋ、ＥＸ特有
                    _encoderChannel = hdrInfoItem.Channel;
                }
                else if (_catalogName == "GXE100" || _catalogName == "IND_GXE100")
                {
                    // For these two catalog names the encoder channel is 1, whatever the HDR
                    // channel is.
                    _encoderChannel = 1;
                }
                else
                {
                    // ＮＤとかＨＤは品名から取る
                    bool success = false;
                    // The hyphen form is tried first: for a display name ending in "-3", the text
                    // after the last hyphen parses to 3. For "NV-ND4M_Enc1", the text after the
                    // last hyphen is "ND4M_Enc1", which does not parse, so the "_Enc" form is
                    // tried next and yields 1.
                    success = GetEncoderChannel(_dispCatalogName, "-", out _encoderChannel);
                    if (!success)
                    {
                        success = GetEncoderChannel(_dispCatalogName, "_Enc", out _encoderChannel);
                    }
                    if (!success)
                    {
                        // If neither form gives a channel, construction fails here, and callers
                        // that build cameras in a loop stop at this entry.
                        throw new System.ArgumentException("Encoderの表示品番からCHが特定できない:" + _dispCatalogName);
                    }
                }
            }
            else if ((_catalogName == "IND_FISHEYE_CAMERA") || (_catalogName == "IND_CAMERA_4K2K"))
            {
                // 歪補正カメラであれば、親CH=子CHとする(4K2Kカメラもココ)
                _encoderChannel = hdrInfoItem.Channel;
            }
            else if (_catalogName == "FISHEYE_CAMERA")
            {
                // 魚眼サーバは名前から取る
                GetEncoderChannel(_dispCatalogName, "-", out _encoderChannel);
            }

            // カメラテーブルがHDR情報で"魚"となることは先頭2文字に含まれる"FI"で判定できる
            // ここで子機の魚眼カメラかを確認する
            // ※カメラテーブルのファイルがWV-SF134Wのカタログで書いてあるのを直すのはつらいので、こちらで対応
            // 親cgiの5HD-X500のget_info.cgiでカメラの情報が"WV-SF134W-"と返るのでHDR情報で判定
            if (_catalogName == "FISHEYE_CAMERA")
            {
                // 子機の魚眼カメラの場合のみ、魚眼CAM2に変更する
                if (_encoderChannel != 0)
                {
                    // A fisheye server reaches this branch only when its name parse produced a
                    // nonzero channel. A failed parse leaves the out value at 0, so that server
                    // keeps the HDR pan/tilt type as a parent unit.
                    _panTiltType = PanTiltType.FishEye2;
                }
                else
                {
                    // 親機(変更する必要なし)
                    _panTiltType = hdrInfoItem.PanTiltType;
                }
            }
            else
            {
                // Every other catalog name keeps the HDR pan/tilt type. Cameras outside the
                // encoder and named fisheye/4K cases never assign _encoderChannel, so it stays 0.
                _panTiltType = hdrInfoItem.PanTiltType;
            }
            // The remaining values are copied straight from the HDR entry with no checks; only the
            // time zone comes from the caller.
            _cameraTitle = hdrInfoItem.CameraTitle;
            _userId = hdrInfoItem.UserId;
            _password = hdrInfoItem.Password;
            _ipAddress = hdrInfoItem.IPAddress;
            _port = hdrInfoItem.Port;
            _timeZone = timeZone;
            _frameRate = hdrInfoItem.FrameRate;
            _compressType = hdrInfoItem.CompressType;
            _audioBitrate = hdrInfoItem.AudioBitrate;
            _audioInterval = hdrInfoItem.AudioInterval;
            _authentication = hdrInfoItem.Authentication;
            BaseCatalogName = hdrInfoItem.BaseCatalogName;
            AIPrivacyGuard = hdrInfoItem.AIPrivacyGuard;
            AIPrivacyGuardCh = hdrInfoItem.AIPrivacyGuardCh;
        }

        /// <summary>
        /// Finds the last occurrence of key and parses everything after it as a short. When it
        /// returns false, the out value is 0.
        /// </summary>
        private bool GetEncoderChannel(string name, string key, out short encoderChannel)
        {
            bool result = false;
            encoderChannel = 0;
            // "NV-ND4M_Enc1"のような表記からEncoderCHを求める
            int pos = name.LastIndexOf(key);
            if (pos >= 0)
            {
                // Moves past the key itself, so for "ABC-12" with key "-" the parse sees "12".
                pos += key.Length;
                short targetCh;
                // The length test rejects a name that ends with the key, such as "ABC-". Trailing
                // text that is not a number, such as "12a", fails the parse, and the method
                // returns false.
                if (pos < name.Length && short.TryParse(name.Substring(pos), out targetCh))
                {
                    encoderChannel = targetCh;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// CHを取得します。
        /// </summary>
        public short Channel
        {
            get { return _channel; }
        }

        /// <summary>
        /// カタログ名を取得します。
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
        }

        /// <summary>
        /// 表示用カタログ名を取得します。
        /// </summary>
        public string DispCatalogName
        {
            get { return _dispCatalogName; }
        }

        /// <summary>
        /// 所属ＥｎｃｏｄｅｒのCHを取得します。
        /// </summary>
        public short EncoderChannel
        {
            get { return _encoderChannel; }
        }

        /// <summary>
        /// カタログの版数を取得します。
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>
        /// カメラ名を取得します。
        /// </summary>
        public string CameraTitle
        {
            get { return _cameraTitle; }
        }

        /// <summary>
        /// ユーザＩＤを取得します。
        /// </summary>
        public string UserId
        {
            get { return _userId; }
        }

        /// <summary>
        /// パスワードを取得します。
        /// </summary>
        public SecureString Password
        {
            get { return _password; }
        }

        /// <summary>
        /// ＩＰアドレスを取得します。
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
        }

        /// <summary>
        /// ポート番号を取得します。
        /// </summary>
        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        /// パンチルト種別を取得します。
        /// </summary>
        public PanTiltType PanTiltType
        {
            get { return _panTiltType; }
        }

        /// <summary>
        /// 時間帯ナンバー
        /// </summary>
        public int TimeZone
        {
            get { return _timeZone; }
        }

        /// <summary>
        /// ライブフレームレートを取得します。
        /// </summary>
        public float FrameRate
        {
            get { return _frameRate; }
        }

        /// <summary>
        /// 圧縮形式を取得します。
        /// </summary>
        public CompressType CompressType
        {
            get { return _compressType; }
        }

        /// <summary>
        /// 音声データの品質を取得します。
        /// </summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
        }

        /// <summary>
        /// 音声パケット間隔を取得します。
        /// </summary>
        public int AudioInterval
        {
            get { return _audioInterval; }
        }

        /// <summary>
        /// 解像度。
        /// </summary>
        public int ResolutionValue
        {
            get { return _resolutionValue; }
            set { _resolutionValue = value; }
        }
        /// <summary>
        /// H264解像度。
        /// </summary>
        public int H264ResolutionValue
        {
            get { return _h264ResolutionValue; }
            set { _h264ResolutionValue = value; }
        }
        /// <summary>
        /// 解像度（ペイン2）。
        /// </summary>
        public int ResolutionValue2
        {
            get { return _resolutionValue2; }
            set { _resolutionValue2 = value; }
        }
        /// <summary>
        /// H264解像度（ペイン2）。
        /// </summary>
        public int H264ResolutionValue2
        {
            get { return _h264ResolutionValue2; }
            set { _h264ResolutionValue2 = value; }
        }
        /// <summary>
        /// AllocIDを取得します。
        /// </summary>
        public int AllocID
        {
            get { return _allocId; }
        }

        /// <summary>
        /// 認証方法を取得します
        /// </summary>
        public HttpConnection.AuthenticationType Authentication
        {
            get { return _authentication; }
        }

        /// <summary>派生機種の元になる機種名（HDR情報のもの）を取得します。</summary>
        public string BaseCatalogName { get; private set; }

        /// <summary>AIプライバシーガード（HDR情報のもの）を取得します。</summary>
        public int AIPrivacyGuard { get; private set; }

        /// <summary>AIプライバシーガードのチャンネル（HDR情報のもの）を取得します。</summary>
        public int AIPrivacyGuardCh { get; private set; }
    }
}
