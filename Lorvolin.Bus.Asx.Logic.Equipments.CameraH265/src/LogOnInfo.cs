/*
 * Holds the settings and results gathered for one camera logon as a plain mutable record: delivery
 * method, multicast address and ports, audio settings, external key I/O timing, capture mode,
 * per-stream auto-setting and RTSP mode for four H.264 and four H.265 slots, and aspect ratio and
 * resolution. Every property is a direct pass-through to its backing field, with no validation or
 * change notification. The constructor calls CameraDataClear, so a new instance and a reset
 * instance start from the same defaults. Clone gives a memberwise copy, and CameraDataClear can be
 * called at any later point to reset the object in place.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{

    /// <summary>ログオン情報(VYCodecタイプ対応用)</summary>
    /// <remarks>
    /// ログオン情報(VYCodecタイプ対応用)
    /// </remarks> 
    public class LogOnInfo : ICloneable
    {
        #region メンバ変数
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「3628」の時の解像度定義
        /// </summary>
        public const string Qxga = "2048";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「3872」の時の解像度定義
        /// </summary>
        public const string FourVga = "1280";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「4116」の時の解像度定義
        /// </summary>
        public const string Svga = "800";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「4360」の時の解像度定義
        /// </summary>
        public const string Vga = "640";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「4604」の時の解像度定義
        /// </summary>
        public const string QVga = "320";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「4848」の時の解像度定義
        /// </summary>
        public const string Fhd = "1920";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「5336」の時の解像度定義
        /// </summary>
        public const string P160 = "160";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「5404」の時の解像度定義
        /// </summary>
        public const string P400 = "400";
        /// <summary>
        /// CameraH265固有設定値定義の「CameraH264VideoDisplaySize」が「5460」の時の解像度定義
        /// </summary>
        public const string Uxga = "1600";


        /// <summary>UID</summary>
        private string _uid;
        /// <summary>画像配信方法</summary>
        private Delivery _delivery;
        /// <summary>マルチキャストアドレス</summary>
        private string _multicastAddress;
        /// <summary>UDPポート番号</summary>
        private int _udpPort;
        /// <summary>ログオン結果</summary>
        private LogOnResult _logOnResult;
        /// <summary>MPEG4(画像)ログオン結果UDPポート番号</summary>
        private int _audioUdpPort;
        /// <summary>音声ビットレート値</summary>
        private int _audioBitrate;
        /// <summary>音声モード</summary>
        private AudioMode _audioMode;
        /// <summary>外部キー入力ポート入力待ち間隔</summary>
        private int _inInterval;
        /// <summary>外部キー出力ポート出力時間</summary>
        private int _outInterval;
        /// <summary>外部キー出力ポート番号</summary>
        private int _outPort;
        /// <summary>画像キャプチャーモード</summary>
        private ImageCapture _imageCaptureMode;
        /// <summary>マルチカメラサポート(高圧縮)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks> normal_comp
        private MultiAutoSetting _multiAutoSettingMode_H264_1;
        /// <summary>マルチカメラサポート(低圧縮)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks> normal
        private MultiAutoSetting _multiAutoSettingMode_H264_2;
        /// <summary>マルチカメラサポート(JPEG)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>　normal_jpeg
        private MultiAutoSetting _multiAutoSettingMode_H264_3;
        /// <summary>マルチカメラサポート(モバイル)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>　normal_3G
        private MultiAutoSetting _multiAutoSettingMode_H264_4;
        /// <summary>マルチカメラサポート(高圧縮)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks> normal_comp
        private MultiAutoSetting _multiAutoSettingMode_H265_1;
        /// <summary>マルチカメラサポート(低圧縮)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks> normal
        private MultiAutoSetting _multiAutoSettingMode_H265_2;
        /// <summary>マルチカメラサポート(JPEG)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>　normal_jpeg
        private MultiAutoSetting _multiAutoSettingMode_H265_3;
        /// <summary>マルチカメラサポート(モバイル)</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>　normal_3G
        private MultiAutoSetting _multiAutoSettingMode_H265_4;
        /// <summary>音声データのCODEC対応</summary>
        private AudioCodecType _audioCodec;
        /// <summary>MPEG_MODE(H264_1CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h264_1;
        /// <summary>MPEG_MODE(H264_2CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h264_2;
        /// <summary>MPEG_MODE(H264_3CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h264_3;
        /// <summary>MPEG_MODE(H264_4CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h264_4;
        /// <summary>MPEG_MODE(H265_1CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h265_1;
        /// <summary>MPEG_MODE(H265_2CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h265_2;
        /// <summary>MPEG_MODE(H265_3CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h265_3;
        /// <summary>MPEG_MODE(H265_4CGI(CameraTest)から取得）</summary>
        private int _rtspMode_h265_4;
        /// <summary>アスペクト比</summary>
        private RatioType _ratio;
        /// <summary>解像度</summary>
        private int _resolution;

        #endregion

        #region プロパティ

        /// <summary>UID</summary>
        public string Uid
        {
            // Getter and setter pass the value through unchanged, with no null or format check.
            // After a reset the field holds an empty string rather than null, but a caller can
            // still store null here.
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>画像配信方法</summary>
        public Delivery Delivery
        {
            // The default after construction or reset is DualJpeg. Anything else has to be set
            // explicitly by the code that fills this object.
            get { return _delivery; }
            set { _delivery = value; }
        }
        /// <summary>マルチキャストアドレス</summary>
        public string MulticastAddress
        {
            // Stored verbatim as a string. Nothing here parses it or checks that it is a multicast
            // range, and the reset value is an empty string.
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }
        /// <summary>UDPポート番号</summary>
        public int UdpPort
        {
            // Any int is accepted, including negative values and values above the 16-bit UDP port
            // range. 0 is the reset value.
            get { return _udpPort; }
            set { _udpPort = value; }
        }
        /// <summary>ログオン結果</summary>
        public LogOnResult Result
        {
            // Reads NG until a caller sets a different result, both on a fresh instance and after
            // CameraDataClear.
            get { return _logOnResult; }
            set { _logOnResult = value; }
        }

        /// <summary>MPEG4(画像)ログオン結果UDPポート番号</summary>
        public int AudioUdpPort
        {
            // Kept in a field separate from UdpPort, so the two ports can differ. Both reset to 0
            // together.
            get { return _audioUdpPort; }
            set { _audioUdpPort = value; }
        }

        /// <summary>音声ビットレート値</summary>
        public int AudioBitrate
        {
            // Stored as a raw int with no unit or range enforced here. The reset value is 0.
            get { return _audioBitrate; }
            set { _audioBitrate = value; }
        }

        /// <summary>音声モード</summary>
        public AudioMode AudioMode
        {
            // The reset value is AudioMode.None. It is independent of AudioCodec, which is reset
            // separately.
            get { return _audioMode; }
            set { _audioMode = value; }
        }

        /// <summary>外部キー入力ポート入力待ち間隔</summary>
        public int InInterval
        {
            // Stored as a raw int, and the time unit is decided by whoever reads it. The reset
            // value is 0, like the two output-key values below.
            get { return _inInterval; }
            set { _inInterval = value; }
        }

        /// <summary>外部キー出力ポート出力時間</summary>
        public int OutInterval
        {
            get { return _outInterval; }
            set { _outInterval = value; }
        }

        /// <summary>外部キー出力ポート番号</summary>
        public int OutPort
        {
            // Any int is accepted as the port number, including the reset value 0.
            get { return _outPort; }
            set { _outPort = value; }
        }

        /// <summary>画像キャプチャーモード</summary>
        public ImageCapture ImageCaptureMode
        {
            // The reset value is ImageCapture.None.
            get { return _imageCaptureMode; }
            set { _imageCaptureMode = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH264_1</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            // This is the first of eight parallel auto-setting properties, four for H.264 slots 1
            // to 4 and four for H.265 slots 1 to 4. Each one has its own backing field, so setting
            // one slot never affects another, and all eight reset to MultiAutoSetting.None.
            get { return _multiAutoSettingMode_H264_1; }
            set { _multiAutoSettingMode_H264_1 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH264_2</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { return _multiAutoSettingMode_H264_2; }
            set { _multiAutoSettingMode_H264_2 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH264_3</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H264_3
        {
            get { return _multiAutoSettingMode_H264_3; }
            set { _multiAutoSettingMode_H264_3 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH264_4</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H264_4
        {
            get { return _multiAutoSettingMode_H264_4; }
            set { _multiAutoSettingMode_H264_4 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH265_1</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H265_1
        {
            get { return _multiAutoSettingMode_H265_1; }
            set { _multiAutoSettingMode_H265_1 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH265_2</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H265_2
        {
            get { return _multiAutoSettingMode_H265_2; }
            set { _multiAutoSettingMode_H265_2 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH265_3</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H265_3
        {
            get { return _multiAutoSettingMode_H265_3; }
            set { _multiAutoSettingMode_H265_3 = value; }
        }

        /// <summary>MultiAutoSettingサポートモードH265_4</summary>
        /// <remarks> Version 1.4.0 ログオン時に挙動を判別するためから追加</remarks>
        public MultiAutoSetting MultiAutoSettingMode_H265_4
        {
            get { return _multiAutoSettingMode_H265_4; }
            set { _multiAutoSettingMode_H265_4 = value; }
        }

        /// <summary>音声データのCODEC対応</summary>
        public AudioCodecType AudioCodec
        {
            // The reset value is AudioCodecType.None, set as the last step of CameraDataClear.
            get { return _audioCodec; }
            set { _audioCodec = value; }
        }

        /// <summary>RTSP-H264_1情報</summary>
        public int RtspMode_h264_1
        {
            // This is the first of eight RTSP mode values, one per H.264 and H.265 slot, stored as
            // plain ints exactly as given. All eight reset to 0, and nothing here interprets them.
            get { return _rtspMode_h264_1; }
            set { _rtspMode_h264_1 = value; }
        }

        /// <summary>RTSP-H264_2情報</summary>
        public int RtspMode_h264_2
        {
            get { return _rtspMode_h264_2; }
            set { _rtspMode_h264_2 = value; }
        }

        /// <summary>RTSP-H264_3情報</summary>
        public int RtspMode_h264_3
        {
            get { return _rtspMode_h264_3; }
            set { _rtspMode_h264_3 = value; }
        }

        /// <summary>RTSP-H264_4情報</summary>
        public int RtspMode_h264_4
        {
            get { return _rtspMode_h264_4; }
            set { _rtspMode_h264_4 = value; }
        }

        /// <summary>RTSP-H265_1情報</summary>
        public int RtspMode_h265_1
        {
            get { return _rtspMode_h265_1; }
            set { _rtspMode_h265_1 = value; }
        }

        /// <summary>RTSP-H265_2情報</summary>
        public int RtspMode_h265_2
        {
            get { return _rtspMode_h265_2; }
            set { _rtspMode_h265_2 = value; }
        }

        /// <summary>RTSP-H265_3情報</summary>
        public int RtspMode_h265_3
        {
            get { return _rtspMode_h265_3; }
            set { _rtspMode_h265_3 = value; }
        }

        /// <summary>RTSP-H265_4情報</summary>
        public int RtspMode_h265_4
        {
            get { return _rtspMode_h265_4; }
            set { _rtspMode_h265_4 = value; }
        }

        /// <summary>アスペクト比</summary>
        public RatioType Ratio
        {
            // A fresh or reset instance reports four_three until a caller stores another ratio.
            get { return _ratio; }
            set { _ratio = value; }
        }

        /// <summary>解像度</summary>
        public int Resolution
        {
            // The setter takes any int, so storing -1 puts the object back into the unset state
            // without a full reset.
            get { return _resolution; }
            set { _resolution = value; }

        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Puts every field into a known default state; in particular Resolution starts at -1
            // and Result at NG.
            CameraDataClear();
        }

        /// <summary>
        /// ディープコピー用のメソッド
        /// </summary>
        /// <returns>自インスタンスのコピー</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field. The string and enum fields make the copy
            // independent of the original.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 内部データクリア
        /// </summary>
        public void CameraDataClear()
        {
            // An empty Uid is what the audio status thread reads as "not logged on", so clearing
            // it stops status polling.
            _uid = string.Empty;
            // CameraDataClear assigns every field of the class. A field added later must also be
            // reset here, or it keeps its old value across a reset. Each field is reassigned
            // rather than changed in place, so a copy made earlier by Clone keeps its own values
            // after the original is cleared.
            _delivery = Delivery.DualJpeg;
            _multicastAddress = string.Empty;
            _udpPort = 0;
            // NG is the default, so anything that never reaches the camera reads as a failed
            // logon.
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
            // Each of the eight slots is reset on its own line. A new stream slot needs its own
            // line here as well as a field and a property.
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_3 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_4 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_3 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_4 = MultiAutoSetting.None;
            // The RTSP modes are cleared to 0 in the same order as the auto-setting slots above,
            // H.264 slots 1 to 4 and then H.265 slots 1 to 4.
            _rtspMode_h264_1 = 0;
            _rtspMode_h264_2 = 0;
            _rtspMode_h264_3 = 0;
            _rtspMode_h264_4 = 0;
            _rtspMode_h265_1 = 0;
            _rtspMode_h265_2 = 0;
            _rtspMode_h265_3 = 0;
            _rtspMode_h265_4 = 0;
            // Resetting the ratio here means a later reader always gets a defined value, even if
            // no camera data arrived.
            _ratio = RatioType.four_three;
            // -1 marks "resolution not yet known". It cannot be mistaken for a real width, since
            // all widths are positive.
            _resolution = -1;
            // The audio port and bitrate are cleared together with the audio mode and codec, so no
            // audio setting from a previous logon carries over.
            _audioUdpPort = 0;
            _audioBitrate = 0;
            _audioMode = AudioMode.None;
            // The external key input interval, output time and output port are all zeroed.
            _inInterval = 0;
            _outInterval = 0;
            _outPort = 0;
            // This is the last assignment, so after the method returns every field holds its
            // default and the object matches a newly constructed one.
            _audioCodec = AudioCodecType.None;
        }
    }
}
