/*
 * Runs the live session for one video control at a time. StartLive picks a stream, logs the camera
 * on, sets up the control for the delivery method, decode size, buffers, audio and encryption,
 * then starts it. StopLive stops the control, logs off and either cancels or starts a login retry.
 * The only state is the CameraH265Component given to the constructor, and most tuning values are
 * read from ConstantManager. StartLive writes the chosen StreamType onto that component, and the
 * private SetWebVideo* helpers read it to build URLs, so stream selection must come first. With an
 * independent equipment type and a shared memory name, log-on and log-off also update shared
 * memory under a caller-supplied Mutex.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// ライブ
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        #region 内部変数

        /// <summary>
        /// ポート番号(カメラ用)
        /// </summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>
        /// ActiveX接続リトライ間隔
        /// </summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>
        /// ActiveX接続リトライ回数
        /// </summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>
        /// オーディオ判定
        /// </summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// PTZ判定
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// デコードバッファ
        /// </summary>
        private const int DEC_BUF = 2;

        #region JPEG解像度定数

        /// <summary>
        /// JPEG 1.3M_1時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");

        /// <summary>
        /// JPEG 1.3M_2時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_2 = ConstantManager.Instance.GetAsString("JPEG_1.3M_2");

        /// <summary>
        /// JPEG 1.3M_4時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");

        /// <summary>
        /// JPEG 1.3M_5時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");

        /// <summary>
        /// JPEG 1.3M_5時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");

        /// <summary>
        /// JPEG 1.3M_6時の解像度(タイル表示時の1，5，6及び10面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");

        /// <summary>
        /// JPEG 1.3M_6時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");

        /// <summary>
        /// JPEG 1.3M_6時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6 = ConstantManager.Instance.GetAsString("JPEG_1.3M_6");

        /// <summary>
        /// JPEG 1.3M_9時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");

        /// <summary>
        /// JPEG 1.3M_12時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_12 = ConstantManager.Instance.GetAsString("JPEG_1.3M_12");

        /// <summary>
        /// JPEG 1.3M_16時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");

        /// <summary>
        /// JPEG 1.3M_25時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_25 = ConstantManager.Instance.GetAsString("JPEG_1.3M_25");

        /// <summary>
        /// JPEG 1.3M_36時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_36 = ConstantManager.Instance.GetAsString("JPEG_1.3M_36");

        /// <summary>
        /// JPEG 1.3M_49時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_49 = ConstantManager.Instance.GetAsString("JPEG_1.3M_49");

        /// <summary>
        /// JPEG 1.3M_64時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_64 = ConstantManager.Instance.GetAsString("JPEG_1.3M_64");

        /// <summary>
        /// JPEG 1.3M_3時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");

        /// <summary>
        /// JPEG 1.3M_3時の解像度(横タイル表示時の2及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");

        /// <summary>
        /// JPEG 1.3M_3時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");

        /// <summary>
        /// JPEG 1.3M_7時の解像度(タイル表示時の1及び2面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");

        /// <summary>
        /// JPEG 1.3M_7時の解像度(横タイル表示時の2，3及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");

        /// <summary>
        /// JPEG 1.3M_7時の解像度(縦タイル表示時の1及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");

        /// <summary>
        /// JPEG 1.3M_10時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");

        /// <summary>
        /// JPEG 1.3M_10時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");

        /// <summary>
        /// JPEG 1.3M_13時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");

        /// <summary>
        /// JPEG 1.3M_13時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");

        /// <summary>
        /// JPEG 3M_1時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");

        /// <summary>
        /// JPEG 3M_2時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_2 = ConstantManager.Instance.GetAsString("JPEG_3M_2");

        /// <summary>
        /// JPEG 3M_4時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");

        /// <summary>
        /// JPEG 3M_5時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_S = ConstantManager.Instance.GetAsString("JPEG_3M_5s");

        /// <summary>
        /// JPEG 3M_5時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_L = ConstantManager.Instance.GetAsString("JPEG_3M_5l");

        /// <summary>
        /// JPEG 3M_6時の解像度(タイル表示時の1，5，6及び10面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_S = ConstantManager.Instance.GetAsString("JPEG_3M_6s");

        /// <summary>
        /// JPEG 3M_6時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_L = ConstantManager.Instance.GetAsString("JPEG_3M_6l");

        /// <summary>
        /// JPEG 3M_6時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6 = ConstantManager.Instance.GetAsString("JPEG_3M_6");

        /// <summary>
        /// JPEG 3M_9時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");

        /// <summary>
        /// JPEG 3M_12時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_12 = ConstantManager.Instance.GetAsString("JPEG_3M_12");

        /// <summary>
        /// JPEG 3M_16時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");

        /// <summary>
        /// JPEG 3M_25時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_25 = ConstantManager.Instance.GetAsString("JPEG_3M_25");

        /// <summary>
        /// JPEG 3M_36時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_36 = ConstantManager.Instance.GetAsString("JPEG_3M_36");

        /// <summary>
        /// JPEG 3M_49時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_49 = ConstantManager.Instance.GetAsString("JPEG_3M_49");

        /// <summary>
        /// JPEG 3M_64時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_64 = ConstantManager.Instance.GetAsString("JPEG_3M_64");

        /// <summary>
        /// JPEG 3M_3時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_S = ConstantManager.Instance.GetAsString("JPEG_3M_3s");

        /// <summary>
        /// JPEG 3M_3時の解像度(横タイル表示時の2及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_L = ConstantManager.Instance.GetAsString("JPEG_3M_3l");

        /// <summary>
        /// JPEG 3M_3時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_V = ConstantManager.Instance.GetAsString("JPEG_3M_3v");

        /// <summary>
        /// JPEG 3M_7時の解像度(タイル表示時の1及び2面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_S = ConstantManager.Instance.GetAsString("JPEG_3M_7s");

        /// <summary>
        /// JPEG 3M_7時の解像度(横タイル表示時の2，3及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_L = ConstantManager.Instance.GetAsString("JPEG_3M_7l");

        /// <summary>
        /// JPEG 3M_7時の解像度(縦タイル表示時の1及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_V = ConstantManager.Instance.GetAsString("JPEG_3M_7v");

        /// <summary>
        /// JPEG 3M_10時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_S = ConstantManager.Instance.GetAsString("JPEG_3M_10s");

        /// <summary>
        /// JPEG 3M_10時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_L = ConstantManager.Instance.GetAsString("JPEG_3M_10l");

        /// <summary>
        /// JPEG 3M_13時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_S = ConstantManager.Instance.GetAsString("JPEG_3M_13s");

        /// <summary>
        /// JPEG 3M_13時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_L = ConstantManager.Instance.GetAsString("JPEG_3M_13l");

        /// <summary>
        /// JPEG 2M_1時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_1 = ConstantManager.Instance.GetAsString("JPEG_2M_1");

        /// <summary>
        /// JPEG 2M_2時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_2 = ConstantManager.Instance.GetAsString("JPEG_2M_2");

        /// <summary>
        /// JPEG 2M_4時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_4 = ConstantManager.Instance.GetAsString("JPEG_2M_4");

        /// <summary>
        /// JPEG 2M_5時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_5_S = ConstantManager.Instance.GetAsString("JPEG_2M_5s");

        /// <summary>
        /// JPEG 2M_5時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_5_L = ConstantManager.Instance.GetAsString("JPEG_2M_5l");

        /// <summary>
        /// JPEG 2M_6時の解像度(タイル表示時の1，5，6及び10面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6_S = ConstantManager.Instance.GetAsString("JPEG_2M_6s");

        /// <summary>
        /// JPEG 2M_6時の解像度(横タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6_L = ConstantManager.Instance.GetAsString("JPEG_2M_6l");

        /// <summary>
        /// JPEG 2M_6時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6 = ConstantManager.Instance.GetAsString("JPEG_2M_6");

        /// <summary>
        /// JPEG 2M_9時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_9 = ConstantManager.Instance.GetAsString("JPEG_2M_9");

        /// <summary>
        /// JPEG 2M_12時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_12 = ConstantManager.Instance.GetAsString("JPEG_2M_12");

        /// <summary>
        /// JPEG 2M_16時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_16 = ConstantManager.Instance.GetAsString("JPEG_2M_16");

        /// <summary>
        /// JPEG 2M_25時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_25 = ConstantManager.Instance.GetAsString("JPEG_2M_25");

        /// <summary>
        /// JPEG 2M_36時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_36 = ConstantManager.Instance.GetAsString("JPEG_2M_36");

        /// <summary>
        /// JPEG 2M_49時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_49 = ConstantManager.Instance.GetAsString("JPEG_2M_49");

        /// <summary>
        /// JPEG 2M_64時の解像度
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_64 = ConstantManager.Instance.GetAsString("JPEG_2M_64");

        /// <summary>
        /// JPEG 2M_3時の解像度(タイル表示時の1面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_S = ConstantManager.Instance.GetAsString("JPEG_2M_3s");

        /// <summary>
        /// JPEG 2M_3時の解像度(横タイル表示時の2及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_L = ConstantManager.Instance.GetAsString("JPEG_2M_3l");

        /// <summary>
        /// JPEG 2M_3時の解像度(縦タイル表示時の1及び3面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_V = ConstantManager.Instance.GetAsString("JPEG_2M_3v");

        /// <summary>
        /// JPEG 2M_7時の解像度(タイル表示時の1及び2面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_S = ConstantManager.Instance.GetAsString("JPEG_2M_7s");

        /// <summary>
        /// JPEG 2M_7時の解像度(横タイル表示時の2，3及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_L = ConstantManager.Instance.GetAsString("JPEG_2M_7l");

        /// <summary>
        /// JPEG 2M_7時の解像度(縦タイル表示時の1及び4面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_V = ConstantManager.Instance.GetAsString("JPEG_2M_7v");

        /// <summary>
        /// JPEG 2M_10時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_10_S = ConstantManager.Instance.GetAsString("JPEG_2M_10s");

        /// <summary>
        /// JPEG 2M_10時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_10_L = ConstantManager.Instance.GetAsString("JPEG_2M_10l");

        /// <summary>
        /// JPEG 2M_13時の解像度(タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_13_S = ConstantManager.Instance.GetAsString("JPEG_2M_13s");

        /// <summary>
        /// JPEG 2M_13時の解像度(横タイル表示時の1及び5面)
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_13_L = ConstantManager.Instance.GetAsString("JPEG_2M_13l");

        #endregion JPEG解像度定数

        /// <summary>
        /// 所属機器
        /// </summary>
        private CameraH265Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// 所属機器を保持する
        /// </summary>
        /// <param name="equipment">所属機器</param>
        public LiveComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not a
            // CameraH265Component, and every member below relies on that concrete type for
            // StreamType, LogOnInfo and the log-on calls. The JPEG resolution fields above are
            // filled by their initializers from ConstantManager before this body runs, so each new
            // instance takes its own snapshot of those settings.
            _equipment = (CameraH265Component)equipment;
        }
        #endregion

        #region ILiveメンバー

        /// <summary>
        /// コマンドを呼出し前に設定されたライブ画像を開始します。
        /// </summary>
        /// <param name="activeX">映像対応ActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // ライブ映像監視共有メモリ情報を設定
            System.Threading.Mutex mutex = new System.Threading.Mutex();
            // The unnamed Mutex is only there to fill the parameter. With SharedMemoryNameNone the
            // shared-memory branch of the full overload is skipped, so this Mutex is never waited
            // on or released.
            SharedMemoryName shareMemName = SharedMemoryName.SharedMemoryNameNone;

            // Area number 0 only feeds the shared-memory step, which SharedMemoryNameNone turns
            // off, so this overload does a plain live start for one control.
            return StartLive(activeX, screenNumber, shareMemName, 0, mutex, false);
        }

        /// <summary>
        /// コマンドを呼出し前に設定されたライブ画像を開始します。
        /// </summary>
        /// <param name="activeX">映像対応ActiveXの配列</param>
        /// <param name="screenNumber">画面数</param>
        /// <param name="shareMemName">共有メモリファイル名</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="memMutex">共有メモリ用Mutex</param>
        /// <param name="notStartSST">他抜見SST起動有無</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, bool notStartSST)
        {
            // The host name is logged at entry and again at exit with the elapsed time, so a slow
            // start can be matched to a camera in the log.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            // startTick times the whole method, including the log-on and the control start; it is
            // turned into an elapsed value at the end.
            int startTick = Environment.TickCount;

            // Exactly one control is accepted. Null throws ArgumentNullException, and any other
            // length, including an empty array, throws ArgumentException with the
            // ActiveXLengthError text. Both throws happen before the control is marked Starting.
            if (activeX == null)
            {
                // 引数エラー
                throw new ArgumentNullException("activeX");
            }
            else if (activeX.Length != 1)
            {
                // 引数エラー
                throw new ArgumentException("ActiveXLengthError");
            }

            // 機器の接続状態をActiveXに設定する
            activeX[0].Status = VideoActiveXStatus.Starting;

            // 配置エリアの状態により、ストリームタイプを決める
            if (_equipment.BaseStreamType == StreamType.Auto)
            {
                // ストリーム4機能のあるカメラはストリームタイプを判断しない
                if (!CapabilityInfoCommon.Check4StreamFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    #region ストリームタイプ判断

                    // Automatic selection runs only when BaseStreamType is Auto and the camera
                    // lacks the four-stream function. Each screen count reads one integer key,
                    // 'Stream_auto_N' for H.264 or 'H265_Stream_auto_N' for H.265, and stores that
                    // value cast to StreamType plus one. Example: 9 screens with H.265 reads
                    // H265_Stream_auto_9, and a stored 0 gives (StreamType)1. Any exception inside
                    // this try is caught below and replaced by a choice based on RateType. That
                    // includes a failing lookup and the screenNumberError thrown by the default
                    // case.
                    try
                    {
                        // Image formats other than H264 and H265 match neither branch, so the
                        // equipment keeps the StreamType it already had. The Stream1–Stream4 check
                        // after this block then decides whether that value is accepted.
                        if (_equipment.ImageFormat == CompressType.H264)
                        {
                            // The supported screen counts are 1, 2, 3, 4, 5, 6, 7, 9, 10, 12, 13,
                            // 16, 25, 36, 49 and 64. For counts whose keys carry a suffix, 's' is
                            // used for Tile layout and 'l' for YokoTile.
                            switch (screenNumber)
                            {
                                case 1:
                                    int stream_auto_1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
                                    // The cast binds before the addition, so the result is the
                                    // enum value one above the configured integer. A value outside
                                    // the defined members is still produced here and is only
                                    // rejected by the range check after the whole selection.
                                    _equipment.StreamType = (StreamType)stream_auto_1 + 1;
                                    break;
                                case 2:
                                    int stream_auto_2 = ConstantManager.Instance.GetAsInt("Stream_auto_2");
                                    _equipment.StreamType = (StreamType)stream_auto_2 + 1;
                                    break;
                                case 4:
                                    int stream_auto_4 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
                                    _equipment.StreamType = (StreamType)stream_auto_4 + 1;
                                    break;
                                // For 5 screens the key depends on the layout. A layout that is
                                // neither Tile nor YokoTile assigns nothing, so the previous
                                // StreamType is left for the range check.
                                case 5:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_5s = ConstantManager.Instance.GetAsInt("Stream_auto_5s");
                                        _equipment.StreamType = (StreamType)stream_auto_5s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_5l = ConstantManager.Instance.GetAsInt("Stream_auto_5l");
                                        _equipment.StreamType = (StreamType)stream_auto_5l + 1;
                                    }
                                    break;
                                case 6:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_6s = ConstantManager.Instance.GetAsInt("Stream_auto_6s");
                                        _equipment.StreamType = (StreamType)stream_auto_6s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_6l = ConstantManager.Instance.GetAsInt("Stream_auto_6l");
                                        _equipment.StreamType = (StreamType)stream_auto_6l + 1;
                                    }
                                    break;
                                // 9, 12, 16, 25, 36, 49 and 64 screens each have a single key,
                                // whatever the layout.
                                case 9:
                                    int stream_auto_9 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
                                    _equipment.StreamType = (StreamType)stream_auto_9 + 1;
                                    break;
                                case 12:
                                    int stream_auto_12 = ConstantManager.Instance.GetAsInt("Stream_auto_12");
                                    _equipment.StreamType = (StreamType)stream_auto_12 + 1;
                                    break;
                                case 16:
                                    int stream_auto_16 = ConstantManager.Instance.GetAsInt("Stream_auto_16");
                                    _equipment.StreamType = (StreamType)stream_auto_16 + 1;
                                    break;
                                case 25:
                                    int stream_auto_25 = ConstantManager.Instance.GetAsInt("Stream_auto_25");
                                    _equipment.StreamType = (StreamType)stream_auto_25 + 1;
                                    break;
                                case 36:
                                    int stream_auto_36 = ConstantManager.Instance.GetAsInt("Stream_auto_36");
                                    _equipment.StreamType = (StreamType)stream_auto_36 + 1;
                                    break;
                                case 49:
                                    int stream_auto_49 = ConstantManager.Instance.GetAsInt("Stream_auto_49");
                                    _equipment.StreamType = (StreamType)stream_auto_49 + 1;
                                    break;
                                case 64:
                                    int stream_auto_64 = ConstantManager.Instance.GetAsInt("Stream_auto_64");
                                    _equipment.StreamType = (StreamType)stream_auto_64 + 1;
                                    break;
                                // 3 screens split by layout like 5 and 6, and any other layout
                                // again leaves StreamType unchanged.
                                case 3:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_3s = ConstantManager.Instance.GetAsInt("Stream_auto_3s");
                                        _equipment.StreamType = (StreamType)stream_auto_3s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_3l = ConstantManager.Instance.GetAsInt("Stream_auto_3l");
                                        _equipment.StreamType = (StreamType)stream_auto_3l + 1;
                                    }
                                    break;
                                case 7:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_7s = ConstantManager.Instance.GetAsInt("Stream_auto_7s");
                                        _equipment.StreamType = (StreamType)stream_auto_7s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        // For 7 screens in YokoTile layout the orientation also
                                        // counts: any QuoridorType other than Tate reads the 'l'
                                        // key, and Tate reads 'v'. Tile layout ignores the
                                        // orientation.
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Tate)
                                        {
                                            int stream_auto_7l = ConstantManager.Instance.GetAsInt("Stream_auto_7l");
                                            _equipment.StreamType = (StreamType)stream_auto_7l + 1;
                                        }
                                        else
                                        {
                                            int stream_auto_7v = ConstantManager.Instance.GetAsInt("Stream_auto_7v");
                                            _equipment.StreamType = (StreamType)stream_auto_7v + 1;
                                        }
                                    }
                                    break;
                                // 10 and 13 screens use 's' for Tile and 'l' for YokoTile, with no
                                // orientation check.
                                case 10:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_10s = ConstantManager.Instance.GetAsInt("Stream_auto_10s");
                                        _equipment.StreamType = (StreamType)stream_auto_10s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_10l = ConstantManager.Instance.GetAsInt("Stream_auto_10l");
                                        _equipment.StreamType = (StreamType)stream_auto_10l + 1;
                                    }
                                    break;
                                case 13:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_13s = ConstantManager.Instance.GetAsInt("Stream_auto_13s");
                                        _equipment.StreamType = (StreamType)stream_auto_13s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_13l = ConstantManager.Instance.GetAsInt("Stream_auto_13l");
                                        _equipment.StreamType = (StreamType)stream_auto_13l + 1;
                                    }
                                    break;
                                // An unlisted count such as 8 throws here. The throw is inside the
                                // try, so it ends in the RateType fallback below and does not
                                // reach the caller.
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                        }
                        else if (_equipment.ImageFormat == CompressType.H265)
                        {
                            // Same screen-count and layout rules as the H.264 table, with every
                            // key prefixed 'H265_', so each codec can be configured separately for
                            // the same screen count.
                            switch (screenNumber)
                            {
                                case 1:
                                    int stream_auto_1 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_1");
                                    _equipment.StreamType = (StreamType)stream_auto_1 + 1;
                                    break;
                                case 2:
                                    int stream_auto_2 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_2");
                                    _equipment.StreamType = (StreamType)stream_auto_2 + 1;
                                    break;
                                case 4:
                                    int stream_auto_4 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_4");
                                    _equipment.StreamType = (StreamType)stream_auto_4 + 1;
                                    break;
                                case 5:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_5s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_5s");
                                        _equipment.StreamType = (StreamType)stream_auto_5s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_5l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_5l");
                                        _equipment.StreamType = (StreamType)stream_auto_5l + 1;
                                    }
                                    break;
                                case 6:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_6s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_6s");
                                        _equipment.StreamType = (StreamType)stream_auto_6s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_6l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_6l");
                                        _equipment.StreamType = (StreamType)stream_auto_6l + 1;
                                    }
                                    break;
                                // Example: 9 screens with H.265 and a stored 1 gives
                                // (StreamType)2.
                                case 9:
                                    int stream_auto_9 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_9");
                                    _equipment.StreamType = (StreamType)stream_auto_9 + 1;
                                    break;
                                case 12:
                                    int stream_auto_12 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_12");
                                    _equipment.StreamType = (StreamType)stream_auto_12 + 1;
                                    break;
                                case 16:
                                    int stream_auto_16 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_16");
                                    _equipment.StreamType = (StreamType)stream_auto_16 + 1;
                                    break;
                                case 25:
                                    int stream_auto_25 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_25");
                                    _equipment.StreamType = (StreamType)stream_auto_25 + 1;
                                    break;
                                case 36:
                                    int stream_auto_36 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_36");
                                    _equipment.StreamType = (StreamType)stream_auto_36 + 1;
                                    break;
                                case 49:
                                    int stream_auto_49 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_49");
                                    _equipment.StreamType = (StreamType)stream_auto_49 + 1;
                                    break;
                                case 64:
                                    int stream_auto_64 = ConstantManager.Instance.GetAsInt("H265_Stream_auto_64");
                                    _equipment.StreamType = (StreamType)stream_auto_64 + 1;
                                    break;
                                case 3:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_3s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_3s");
                                        _equipment.StreamType = (StreamType)stream_auto_3s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_3l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_3l");
                                        _equipment.StreamType = (StreamType)stream_auto_3l + 1;
                                    }
                                    break;
                                // 7 screens keep the extra YokoTile orientation split here too:
                                // Tate reads H265_Stream_auto_7v, and any other orientation reads
                                // H265_Stream_auto_7l.
                                case 7:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_7s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7s");
                                        _equipment.StreamType = (StreamType)stream_auto_7s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Tate)
                                        {
                                            int stream_auto_7l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7l");
                                            _equipment.StreamType = (StreamType)stream_auto_7l + 1;
                                        }
                                        else
                                        {
                                            int stream_auto_7v = ConstantManager.Instance.GetAsInt("H265_Stream_auto_7v");
                                            _equipment.StreamType = (StreamType)stream_auto_7v + 1;
                                        }
                                    }
                                    break;
                                case 10:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_10s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_10s");
                                        _equipment.StreamType = (StreamType)stream_auto_10s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_10l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_10l");
                                        _equipment.StreamType = (StreamType)stream_auto_10l + 1;
                                    }
                                    break;
                                case 13:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_13s = ConstantManager.Instance.GetAsInt("H265_Stream_auto_13s");
                                        _equipment.StreamType = (StreamType)stream_auto_13s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_13l = ConstantManager.Instance.GetAsInt("H265_Stream_auto_13l");
                                        _equipment.StreamType = (StreamType)stream_auto_13l + 1;
                                    }
                                    break;
                                // As in the H.264 table, this exception is absorbed by the catch
                                // that follows.
                                default:
                                    throw new ArgumentException("screenNumberError");
                            }
                        }
                    }
                    catch
                    {
                        // Fallback when the table lookup failed: Large gives Stream1, and Medium,
                        // Small or any other RateType give Stream2, for both codecs. Example: a
                        // Medium control with no key for its screen count gets Stream2, and the
                        // log line below records both values. Formats other than H264 and H265
                        // again set nothing.
                        if (_equipment.ImageFormat == CompressType.H264)
                        {
                            switch (activeX[0].RateType)
                            {
                                case SizeRateType.Large:
                                    _equipment.StreamType = StreamType.Stream1;
                                    break;
                                case SizeRateType.Medium:
                                case SizeRateType.Small:
                                default:
                                    _equipment.StreamType = StreamType.Stream2;
                                    break;
                            }
                        }
                        else if (_equipment.ImageFormat == CompressType.H265)
                        {
                            switch (activeX[0].RateType)
                            {
                                case SizeRateType.Large:
                                    _equipment.StreamType = StreamType.Stream1;
                                    break;
                                case SizeRateType.Medium:
                                case SizeRateType.Small:
                                default:
                                    _equipment.StreamType = StreamType.Stream2;
                                    break;
                            }
                        }

                        // The log records which RateType drove the fallback and the StreamType
                        // that resulted. It is the only sign at run time that the configured table
                        // was not used.
                        APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() Stream auto setting was not found in XML. RateType : " + activeX[0].RateType + ", StreamType : " + _equipment.StreamType);
                    }
                    #endregion
                }
                else
                {
                    #region ストリーム自動設定取得(STREAM4対応カメラ用)
                    // Cameras with the four-stream function read keys prefixed 'S2_H265_', with
                    // the same screen-count, layout and orientation rules as the other tables.
                    // Their fallback below can also reach Stream3 and Stream4.
                    try
                    {
                        if (_equipment.ImageFormat == CompressType.H264)
                        {
                            switch (screenNumber)
                            {
                                // Example: 1 screen reads S2_H265_Stream_auto_1, and a stored 2
                                // gives (StreamType)3.
                                case 1:
                                    int stream_auto_1 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_1");
                                    _equipment.StreamType = (StreamType)stream_auto_1 + 1;
                                    break;
                                case 2:
                                    int stream_auto_2 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_2");
                                    _equipment.StreamType = (StreamType)stream_auto_2 + 1;
                                    break;
                                case 4:
                                    int stream_auto_4 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_4");
                                    _equipment.StreamType = (StreamType)stream_auto_4 + 1;
                                    break;
                                case 5:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_5s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_5s");
                                        _equipment.StreamType = (StreamType)stream_auto_5s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_5l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_5l");
                                        _equipment.StreamType = (StreamType)stream_auto_5l + 1;
                                    }
                                    break;
                                case 6:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_6s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_6s");
                                        _equipment.StreamType = (StreamType)stream_auto_6s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_6l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_6l");
                                        _equipment.StreamType = (StreamType)stream_auto_6l + 1;
                                    }
                                    break;
                                case 9:
                                    int stream_auto_9 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_9");
                                    _equipment.StreamType = (StreamType)stream_auto_9 + 1;
                                    break;
                                case 12:
                                    int stream_auto_12 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_12");
                                    _equipment.StreamType = (StreamType)stream_auto_12 + 1;
                                    break;
                                case 16:
                                    int stream_auto_16 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_16");
                                    _equipment.StreamType = (StreamType)stream_auto_16 + 1;
                                    break;
                                case 25:
                                    int stream_auto_25 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_25");
                                    _equipment.StreamType = (StreamType)stream_auto_25 + 1;
                                    break;
                                case 36:
                                    int stream_auto_36 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_36");
                                    _equipment.StreamType = (StreamType)stream_auto_36 + 1;
                                    break;
                                case 49:
                                    int stream_auto_49 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_49");
                                    _equipment.StreamType = (StreamType)stream_auto_49 + 1;
                                    break;
                                case 64:
                                    int stream_auto_64 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_64");
                                    _equipment.StreamType = (StreamType)stream_auto_64 + 1;
                                    break;
                                case 3:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_3s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_3s");
                                        _equipment.StreamType = (StreamType)stream_auto_3s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_3l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_3l");
                                        _equipment.StreamType = (StreamType)stream_auto_3l + 1;
                                    }
                                    break;
                                case 7:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_7s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7s");
                                        _equipment.StreamType = (StreamType)stream_auto_7s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        // For 7 screens in YokoTile, Tate reads the '7v' key and
                                        // every other orientation the '7l' key; Tile reads '7s'.
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Tate)
                                        {
                                            int stream_auto_7l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7l");
                                            _equipment.StreamType = (StreamType)stream_auto_7l + 1;
                                        }
                                        else
                                        {
                                            int stream_auto_7v = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7v");
                                            _equipment.StreamType = (StreamType)stream_auto_7v + 1;
                                        }
                                    }
                                    break;
                                case 10:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_10s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_10s");
                                        _equipment.StreamType = (StreamType)stream_auto_10s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_10l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_10l");
                                        _equipment.StreamType = (StreamType)stream_auto_10l + 1;
                                    }
                                    break;
                                case 13:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_13s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_13s");
                                        _equipment.StreamType = (StreamType)stream_auto_13s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_13l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_13l");
                                        _equipment.StreamType = (StreamType)stream_auto_13l + 1;
                                    }
                                    break;
                                default:
                                    // As in the other tables, this throw is caught just below and
                                    // leads to the RateType fallback.
                                    throw new ArgumentException("screenNumberError");
                            }
                        }
                        else if (_equipment.ImageFormat == CompressType.H265)
                        {
                            switch (screenNumber)
                            {
                                case 1:
                                    int stream_auto_1 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_1");
                                    _equipment.StreamType = (StreamType)stream_auto_1 + 1;
                                    break;
                                case 2:
                                    int stream_auto_2 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_2");
                                    _equipment.StreamType = (StreamType)stream_auto_2 + 1;
                                    break;
                                case 4:
                                    int stream_auto_4 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_4");
                                    _equipment.StreamType = (StreamType)stream_auto_4 + 1;
                                    break;
                                case 5:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_5s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_5s");
                                        _equipment.StreamType = (StreamType)stream_auto_5s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_5l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_5l");
                                        _equipment.StreamType = (StreamType)stream_auto_5l + 1;
                                    }
                                    break;
                                case 6:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_6s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_6s");
                                        _equipment.StreamType = (StreamType)stream_auto_6s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_6l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_6l");
                                        _equipment.StreamType = (StreamType)stream_auto_6l + 1;
                                    }
                                    break;
                                case 9:
                                    int stream_auto_9 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_9");
                                    _equipment.StreamType = (StreamType)stream_auto_9 + 1;
                                    break;
                                case 12:
                                    int stream_auto_12 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_12");
                                    _equipment.StreamType = (StreamType)stream_auto_12 + 1;
                                    break;
                                case 16:
                                    int stream_auto_16 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_16");
                                    _equipment.StreamType = (StreamType)stream_auto_16 + 1;
                                    break;
                                case 25:
                                    int stream_auto_25 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_25");
                                    _equipment.StreamType = (StreamType)stream_auto_25 + 1;
                                    break;
                                case 36:
                                    int stream_auto_36 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_36");
                                    _equipment.StreamType = (StreamType)stream_auto_36 + 1;
                                    break;
                                case 49:
                                    int stream_auto_49 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_49");
                                    _equipment.StreamType = (StreamType)stream_auto_49 + 1;
                                    break;
                                case 64:
                                    int stream_auto_64 = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_64");
                                    _equipment.StreamType = (StreamType)stream_auto_64 + 1;
                                    break;
                                case 3:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_3s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_3s");
                                        _equipment.StreamType = (StreamType)stream_auto_3s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_3l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_3l");
                                        _equipment.StreamType = (StreamType)stream_auto_3l + 1;
                                    }
                                    break;
                                case 7:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_7s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7s");
                                        _equipment.StreamType = (StreamType)stream_auto_7s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        if (activeX[0].QuoridorType != AreaQuoridorType.Tate)
                                        {
                                            int stream_auto_7l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7l");
                                            _equipment.StreamType = (StreamType)stream_auto_7l + 1;
                                        }
                                        else
                                        {
                                            int stream_auto_7v = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_7v");
                                            _equipment.StreamType = (StreamType)stream_auto_7v + 1;
                                        }
                                    }
                                    break;
                                case 10:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_10s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_10s");
                                        _equipment.StreamType = (StreamType)stream_auto_10s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_10l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_10l");
                                        _equipment.StreamType = (StreamType)stream_auto_10l + 1;
                                    }
                                    break;
                                case 13:
                                    if (activeX[0].LayoutType == AreaLayoutType.Tile)
                                    {
                                        int stream_auto_13s = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_13s");
                                        _equipment.StreamType = (StreamType)stream_auto_13s + 1;
                                    }
                                    else if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                    {
                                        int stream_auto_13l = ConstantManager.Instance.GetAsInt("S2_H265_Stream_auto_13l");
                                        _equipment.StreamType = (StreamType)stream_auto_13l + 1;
                                    }
                                    break;
                                default:
                                    // Caught by the following catch like the other unlisted
                                    // counts.
                                    throw new ArgumentException("screenNumberError");
                            }
                        }
                    }
                    catch
                    {
                        // The four-stream fallback spreads RateType over all four streams: Large
                        // to Stream1, Medium to Stream2, Small to Stream3 and anything else to
                        // Stream4. Example: a Small control whose lookup failed gets Stream3 here,
                        // where the other fallback would give Stream2.
                        if (_equipment.ImageFormat == CompressType.H264)
                        {
                            switch (activeX[0].RateType)
                            {
                                case SizeRateType.Large:
                                    _equipment.StreamType = StreamType.Stream1;
                                    break;
                                case SizeRateType.Medium:
                                    _equipment.StreamType = StreamType.Stream2;
                                    break;
                                case SizeRateType.Small:
                                    _equipment.StreamType = StreamType.Stream3;
                                    break;
                                default:
                                    _equipment.StreamType = StreamType.Stream4;
                                    break;
                            }
                        }
                        else if (_equipment.ImageFormat == CompressType.H265)
                        {
                            switch (activeX[0].RateType)
                            {
                                case SizeRateType.Large:
                                    _equipment.StreamType = StreamType.Stream1;
                                    break;
                                case SizeRateType.Medium:
                                    _equipment.StreamType = StreamType.Stream2;
                                    break;
                                case SizeRateType.Small:
                                    _equipment.StreamType = StreamType.Stream3;
                                    break;
                                default:
                                    _equipment.StreamType = StreamType.Stream4;
                                    break;
                            }
                        }

                        // The '[S2]' tag tells this fallback apart from the one for cameras
                        // without the four-stream function.
                        APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() [S2] Stream auto setting was not found in XML. RateType : " + activeX[0].RateType + ", StreamType : " + _equipment.StreamType);
                    }
                    #endregion
                }

                // Whatever the table or the fallback produced must be Stream1, Stream2, Stream3 or
                // Stream4; anything else throws StreamTypeXmlError. The check is outside the try
                // blocks, so this exception does reach the caller, and the control is left marked
                // Starting.
                if ((_equipment.StreamType != StreamType.Stream1) &&
                    (_equipment.StreamType != StreamType.Stream2) &&
                    (_equipment.StreamType != StreamType.Stream3) &&
                    (_equipment.StreamType != StreamType.Stream4))
                {
                    throw new ArgumentException("StreamTypeXmlError");
                }
            }

            // A non-zero StreamType on the control overrides the base type and any automatic
            // choice, even when BaseStreamType is not Auto. The value is cast directly, without
            // the plus-one shift applied to configured keys.
            if (activeX[0].StreamType != 0)
            {
                _equipment.StreamType = (StreamType)activeX[0].StreamType;
            }

            // The stream in use is written back to the control as ExecStreamType. The equipment's
            // StreamType is also the key for the multicast auto log-on lookups and the stream
            // suffix in the SetWebVideo* URLs below.
            activeX[0].ExecStreamType = (int)_equipment.StreamType;

            // リトライ用ログイン情報をクリアする
            _equipment.StopLogOnRetry();

            // Retry login data is cleared just before this. When the MulticastAutoStart setting is
            // anything other than 1, a normal LogOn is followed by InternetModeSet. When it is 1,
            // LogOnAutoStart replaces both calls.
            if (ConstantManager.Instance.GetAsInt("MulticastAutoStart") != 1)
            {
                _equipment.LogOn();

                _equipment.InternetModeSet();
            }
            else
            {
                // The auto-start log-on sets LogOnInfo just as the normal path does, so the result
                // check below covers both.
                _equipment.LogOnAutoStart();
            }

            // Everything that sets up and starts the control depends on an Ok log-on result. Any
            // other result goes to the else branch, which only logs and raises a network error
            // event.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // AxHost is cast to AxWebMedia, so a control hosting any other object throws
                // InvalidCastException here.
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

                // ライブ映像監視共有メモリにログイン情報を設定する
                if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != SharedMemoryName.SharedMemoryNameNone)
                {
                    // This runs only when the equipment type's 'IndependenceType' info is the
                    // exact string 'True' and a real shared memory name was given. It records this
                    // equipment and its log-on UID for the area, under memMutex.
                    CameraLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX);
                }

                // ActiveXに設定する音声モードを決める
                if (_equipment.AudioSetting
                    && activeX[0].AudioPossibleScreen
                    && _equipment.AudioFunction > 0)
                {
                    // 音声状態取得処理の要否判断
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        // Audio status is prepared only when equipment audio is on, the control's
                        // screen allows audio, the equipment has an audio function and the audio
                        // icon is shown. For multicast, and for unicast or dual JPEG when the
                        // log-on reported Disable, the status is filled in locally: Invalid
                        // output, the log-on audio mode and an Ok result. Otherwise
                        // StartAudioStatus is called. Delivery values not listed leave the status
                        // untouched.
                        switch (_equipment.LogOnInfo.Delivery)
                        {
                            case Delivery.Multicast:
                                _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Invalid; // 使用ポート(送信/受信) 
                                _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;    // 音声モード
                                _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                break;

                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                if (_equipment.LogOnInfo.AudioMode == AudioMode.Disable)
                                {
                                    _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.Invalid; // 使用ポート(送信/受信) 
                                    _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;    // 音声モード
                                    _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                }
                                else
                                {
                                    // Only the unicast and dual JPEG deliveries with audio enabled
                                    // reach this call. StopLive always calls StopAudioStatus,
                                    // whichever branch ran here.
                                    _equipment.StartAudioStatus();
                                }
                                break;
                        }
                    }

                    // マルチキャストオート接続で音声の判断を行わないカメラは、初回からの音声ON(ONリクエスト相当)
                    switch (_equipment.LogOnInfo.AudioMode)
                    {
                        // The control's audio mode is only ever set to Disable or Receive here.
                        // Disable and Send both turn control audio off, and the receiving modes
                        // map to Receive.
                        case AudioMode.Disable:
                        case AudioMode.Send:
                            webVideoCtrl.AudioMode = (int)AudioMode.Disable;
                            break;

                        case AudioMode.Receive:
                        case AudioMode.Full:
                        case AudioMode.Exists:
                            // The registry lookup uses the equipment ID, the current StreamType
                            // and the child ID, all as strings. When an entry exists,
                            // MulticastAutoAudioCheck decides between Receive and Disable.
                            if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                                                                          _equipment.StreamType.ToString(),
                                                                          _equipment.ChildId.ToString()))
                            {
                                if (!_equipment.MulticastAutoAudioCheck())
                                {
                                    // When the check fails, the stored audio status is also set to
                                    // Disable, so the status and the control agree.
                                    webVideoCtrl.AudioMode = (int)AudioMode.Disable;
                                    _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.Disable;
                                }
                                else
                                {
                                    webVideoCtrl.AudioMode = (int)AudioMode.Receive;
                                }
                            }
                            else
                            {
                                // Without a multicast auto entry, the receiving modes always give
                                // Receive.
                                webVideoCtrl.AudioMode = (int)AudioMode.Receive;
                            }
                            break;

                        // Audio modes not listed turn control audio off.
                        default:
                            webVideoCtrl.AudioMode = (int)AudioMode.Disable;
                            break;
                    }
                }
                else
                {
                    // If any of the three audio preconditions fails, control audio is turned off
                    // and the audio status is not touched.
                    webVideoCtrl.AudioMode = (int)AudioMode.Disable;
                }

                // カメラ接続方法毎の設定
                switch (_equipment.LogOnInfo.Delivery)
                {
                    // Each delivery method has its own setup helper. Multicast takes the
                    // auto-start variant when MultiAutoLogOnInfoManager holds an entry for this
                    // equipment ID, current StreamType and child ID, so the stream must be final
                    // before this point. A Delivery value not listed here leaves the connection
                    // properties as they were.
                    case Delivery.Multicast:    //マルチキャスト
                        if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                                                                      _equipment.StreamType.ToString(),
                                                                      _equipment.ChildId.ToString()))
                        {
                            // マルチキャストオート接続
                            SetWebVideoMulticastAutoStart(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        }
                        else
                        {
                            // Plain multicast sets the start, stop and keep-alive URLs that the
                            // auto-start variant leaves empty.
                            SetWebVideoMulticast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        }
                        break;

                    case Delivery.AutoUnicast:  //オート固定ユニキャスト
                        // Auto and manual unicast differ only in the FixUDPPort value they set.
                        SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;

                    case Delivery.ManualUnicast:    //手動固定ユニキャスト
                        SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;

                    case Delivery.DualJpeg:     //MJPEG Dual
                        // Dual JPEG is the only helper that takes the screen count, because it
                        // picks the JPEG width from it.
                        SetWebVideoDualJPEG(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                        break;
                }

                // Dot by Dot
                if (activeX[0].DotByDotMode == (int)DotByDotDisp.ON
                    && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    // Dot-by-dot applies only when the control requests it and the screen count is
                    // not above DotByDot_PanelNumber. The target width is a configured integer
                    // chosen by codec, screen count, orientation and layout. Counts without a key,
                    // such as 12, keep 0, which the size switch below turns into a 0×0 decode
                    // area.
                    int dotbydot = 0;
                    // As with stream selection, formats other than H264 and H265 leave the width
                    // at 0.
                    if (_equipment.ImageFormat == CompressType.H264)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_1");
                                break;
                            case 2:
                                // For 2 screens Tate reads the '2v' key and every other
                                // orientation the '2h' key.
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_2h");
                                        break;
                                }
                                break;
                            case 4:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_4");
                                        break;
                                }
                                break;
                            case 5:
                                // For 5 screens Tate reads '5v', and Yoko, None or any other value
                                // reads '5h'.
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_5h");
                                        break;
                                }
                                break;
                            // 6 and 7 screens tell all three orientations apart: Tate reads 'v'
                            // and Yoko reads 'h'. With None or any other value, 6 screens read the
                            // plain key and 7 screens read 'l' or 's' depending on the layout.
                            case 6:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6h");
                                        break;

                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_6");
                                        break;
                                }
                                break;
                            // 9, 16 and 25 to 64 screens each have one key, whatever the
                            // orientation.
                            case 9:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_9");
                                break;
                            case 16:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_16");
                                break;
                            case 25:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_25");
                                break;
                            case 36:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_36");
                                break;
                            case 49:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_49");
                                break;
                            case 64:
                                dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_64");
                                break;
                            // For 3 screens Tate reads '3v'. Otherwise YokoTile reads '3l' and any
                            // other layout reads '3s'.
                            case 3:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3l");
                                        }
                                        else
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_3s");
                                        }
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                        dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7h");
                                        break;

                                    case AreaQuoridorType.None:
                                    default:
                                        if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7l");
                                        }
                                        else
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_7s");
                                        }
                                        break;
                                }
                                break;
                            // 10 and 13 screens ignore the orientation and choose by layout only.
                            case 10:
                                if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10l");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_10s");
                                }
                                break;
                            case 13:
                                if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13l");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("DotByDot_13s");
                                }
                                break;
                            // Counts with no key, such as 12, keep width 0.
                            default:
                                dotbydot = 0;
                                break;
                        }
                    }
                    else if (_equipment.ImageFormat == CompressType.H265)
                    {
                        // The H.265 table mirrors the H.264 one, with each key prefixed 'H265_'.
                        switch (screenNumber)
                        {
                            case 1:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_1");
                                break;
                            case 2:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_2v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_2h");
                                        break;
                                }
                                break;
                            case 4:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_4v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_4");
                                        break;
                                }
                                break;
                            case 5:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_5v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_5h");
                                        break;
                                }
                                break;
                            case 6:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_6v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_6h");
                                        break;

                                    case AreaQuoridorType.None:
                                    default:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_6");
                                        break;
                                }
                                break;
                            case 9:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_9");
                                break;
                            case 16:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_16");
                                break;
                            case 25:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_25");
                                break;
                            case 36:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_36");
                                break;
                            case 49:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_49");
                                break;
                            case 64:
                                dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_64");
                                break;
                            case 3:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_3v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                    case AreaQuoridorType.None:
                                    default:
                                        if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_3l");
                                        }
                                        else
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_3s");
                                        }
                                        break;
                                }
                                break;
                            case 7:
                                switch (activeX[0].QuoridorType)
                                {
                                    case AreaQuoridorType.Tate:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_7v");
                                        break;

                                    case AreaQuoridorType.Yoko:
                                        dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_7h");
                                        break;

                                    case AreaQuoridorType.None:
                                    default:
                                        if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_7l");
                                        }
                                        else
                                        {
                                            dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_7s");
                                        }
                                        break;
                                }
                                break;
                            case 10:
                                if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_10l");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_10s");
                                }
                                break;
                            case 13:
                                if (activeX[0].LayoutType == AreaLayoutType.YokoTile)
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_13l");
                                }
                                else
                                {
                                    dotbydot = ConstantManager.Instance.GetAsInt("H265_DotByDot_13s");
                                }
                                break;
                            default:
                                dotbydot = 0;
                                break;
                        }
                    }

                    // The configured width selects a fixed decode size. The shape follows the
                    // orientation for 1920 and 1280 and the log-on Ratio for 1280, 640 and 320:
                    // Ratio 0 gives a 4:3 size and any other Ratio a 16:9 one. Example: 640 with
                    // Ratio 0 gives 640×480, and with Ratio 1 gives 640×360. Widths not listed,
                    // including 0, give 0×0.
                    switch (dotbydot)
                    {
                        // 2992ドットバイドットは2992x2992
                        case 2992:
                            // 2992 is always square, whatever the orientation or Ratio.
                            webVideoCtrl.MPEG4DecWidth = 2992;
                            webVideoCtrl.MPEG4DecHeight = 2992;
                            break;

                        // 1920ドットバイドットは1920x1920 or 1920x1280
                        case 1920:
                            // 1920 is square for Tate and 1920×1280 for Yoko or None. Any other
                            // orientation value gets 0×0.
                            switch (activeX[0].QuoridorType)
                            {
                                case AreaQuoridorType.Tate:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1920;
                                    break;

                                case AreaQuoridorType.Yoko:
                                case AreaQuoridorType.None:
                                    webVideoCtrl.MPEG4DecWidth = 1920;
                                    webVideoCtrl.MPEG4DecHeight = 1280;
                                    break;

                                default:
                                    webVideoCtrl.MPEG4DecWidth = 0;
                                    webVideoCtrl.MPEG4DecHeight = 0;
                                    break;
                            }
                            break;

                        // 1280ドットバイドットは1280x720 or 1280x960 or 1280x1920
                        case 1280:
                            // 1280 with Tate gives a tall 1280×1920 area whatever the Ratio. Other
                            // orientations use the Ratio, so Ratio 0 gives 1280×960.
                            if (activeX[0].QuoridorType != AreaQuoridorType.Tate)
                            {
                                if ((int)_equipment.LogOnInfo.Ratio == 0)
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 960;
                                }
                                else
                                {
                                    webVideoCtrl.MPEG4DecWidth = 1280;
                                    webVideoCtrl.MPEG4DecHeight = 720;
                                }
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 1280;
                                webVideoCtrl.MPEG4DecHeight = 1920;
                            }
                            break;

                        // 640ドットバイドットは640x480 or 640x360
                        case 640:
                            // 640 and 320 do not depend on orientation, only on Ratio.
                            if ((int)_equipment.LogOnInfo.Ratio == 0)
                            {
                                webVideoCtrl.MPEG4DecWidth = 640;
                                webVideoCtrl.MPEG4DecHeight = 480;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 640;
                                webVideoCtrl.MPEG4DecHeight = 360;
                            }
                            break;

                        // 320ドットバイドットは320x240 or 320x180
                        case 320:
                            if ((int)_equipment.LogOnInfo.Ratio == 0)
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 180;
                            }
                            break;

                        // Unlisted widths, including the 0 from a missing key, clear the decode
                        // size to 0×0.
                        default:
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                            break;
                    }
                    // DotByDotView(1) is called after the size is set, whatever size was chosen,
                    // including 0×0.
                    webVideoCtrl.DotByDotView(1);
                }
                else
                {
                    // Without dot-by-dot, the decode area depends only on the screen count and
                    // arrangement. 1 or 2 screens, and 3 screens in YokoTile not in Tate, get
                    // 2048×2048. Every other count starts at 1280×960 and may be adjusted below.
                    if ((screenNumber == 1) || (screenNumber == 2) ||
                        (screenNumber == 3 && activeX[0].LayoutType == AreaLayoutType.YokoTile && activeX[0].QuoridorType != AreaQuoridorType.Tate))
                    {
                        //1画面等 デコードサイズ15xx以上の場合は、2048x2048のデコード領域を準備
                        webVideoCtrl.MPEG4DecWidth = 2048;

                        //1画面等 デコードサイズ15xx以上の場合は、2048x2048のデコード領域を準備
                        webVideoCtrl.MPEG4DecHeight = 2048;
                    }
                    else
                    {
                        //15の場合のみ1280のデコード領域を準備(4,7だけは環境で1280/15xxふたつ対応はあるので、1280×15xx以上を準備する)
                        webVideoCtrl.MPEG4DecWidth = 1280;
                        // The adjustments are tested in order and the first match wins. 3 to 7
                        // screens in Tate get 1280×1920. Otherwise 4 screens, or YokoTile 7, 10 or
                        // 13, get 0×0. 25 or more screens get 320×240 with Ratio 0 and 320×180
                        // otherwise. Example: 4 screens in Tate match the first test and get
                        // 1280×1920, not 0×0.
                        webVideoCtrl.MPEG4DecHeight = 960;

                        if ((screenNumber == 3 || screenNumber == 4 ||
                             screenNumber == 5 || screenNumber == 6 ||
                             screenNumber == 7) &&
                             activeX[0].QuoridorType == AreaQuoridorType.Tate)
                        {
                            webVideoCtrl.MPEG4DecWidth = 1280;
                            webVideoCtrl.MPEG4DecHeight = 1920;
                        }
                        else if ((screenNumber == 4) ||
                        (screenNumber == 7 && activeX[0].LayoutType == AreaLayoutType.YokoTile) ||
                        (screenNumber == 10 && activeX[0].LayoutType == AreaLayoutType.YokoTile) ||
                        (screenNumber == 13 && activeX[0].LayoutType == AreaLayoutType.YokoTile))
                        {
                            // 0×0 is written here on purpose for these layouts, just as the
                            // dot-by-dot path writes it for unknown widths.
                            webVideoCtrl.MPEG4DecWidth = 0;
                            webVideoCtrl.MPEG4DecHeight = 0;
                        }
                        else if (screenNumber >= 25)
                        {
                            //15の場合のみ1280のデコード領域を準備(4,7だけは環境で1280/15xxふたつ対応はあるので、1280×15xx以上を準備する)
                            if ((int)_equipment.LogOnInfo.Ratio == 0)
                            {
                                // Counts that match no adjustment, such as 9, 12, 16 or Tile 10,
                                // keep the 1280×960 set above.
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 240;
                            }
                            else
                            {
                                webVideoCtrl.MPEG4DecWidth = 320;
                                webVideoCtrl.MPEG4DecHeight = 180;
                            }
                        }
                    }

                    //ドットバイドット無し
                    webVideoCtrl.DotByDotView(0);
                    // EleZoom is reset to 1 only on this path; the dot-by-dot path does not set
                    // it.
                    webVideoCtrl.EleZoom = 1;
                }

                // WebPの設定
                if (String.IsNullOrEmpty(_equipment.UserName))
                {
                    // With no user name (null or empty), the control gets empty credentials and
                    // authentication type 0.
                    webVideoCtrl.SetUserAuth("", "", 0);
                }
                else
                {
                    // The stored password goes through SecureStringConverter.Decode, and the
                    // equipment's authentication setting is converted to the control's numeric
                    // value by the equipment.
                    webVideoCtrl.SetUserAuth(_equipment.UserName,
                                               SecureStringConverter.Decode(_equipment.Password),
                                               _equipment.ConvertAuthentication(_equipment.Authentication));
                }

                // PCモニターモード設定
                if (!activeX[0].PcMorEnable)
                {
                    // Outside PC monitor mode, FrameRateCalculation derives the decode mode from
                    // the screen count, the log-on resolution, the layout and the orientation.
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber
                                                                                              , _equipment.LogOnInfo.Resolution
                                                                                              , activeX[0].LayoutType
                                                                                              , activeX[0].QuoridorType);
                }
                else
                {
                    // In PC monitor mode the shared PCMORComponent setting decides: 1 gives 30
                    // fps, and any other value gives 15 fps.
                    int pcMorFlag = PCMORComponent.Instance.PcMorFrameRate;

                    if (pcMorFlag == 1)
                    {
                        webVideoCtrl.MPEG4DecMode = (int)FrameRate.FrameRate_30; // 30fps
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecMode = (int)FrameRate.FrameRate_15; // 15fps
                    }
                }

                webVideoCtrl.RecorderType = 0;

                // The ChangeResolution setting decides whether the equipment's stream mode is
                // changed for this screen count, and a non-zero HSMode forces it to 1. Only 0 and
                // 1 call ChangeStreamModeSet. Example: ChangeResolution 2 with HSMode 0 skips the
                // call, while the same value with HSMode 1 becomes 1 and calls it.
                int changeResolution = ConstantManager.Instance.GetAsInt("ChangeResolution");
                if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                {
                    changeResolution = 1;
                }

                if (changeResolution == 0 || changeResolution == 1)
                {
                    _equipment.ChangeStreamModeSet(screenNumber, changeResolution);
                }

                // The H.264 decoder type is fixed at 1.
                webVideoCtrl.H264DecoderType = 1;

                // The HEVC decoder type is looked up by catalog name.
                webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName);

                // デコードバッファ動作設定
                if (screenNumber <= 16)
                {
                    // MPEG4揺らぎ対策無しの場合はカウント設定無し
                    if (webVideoCtrl.MPEG4FluctionCtrl == 1)
                    {
                        // 1面は０２型以上は２ではないと負荷が高い
                        string SoundName = string.Empty;
                        // For up to 16 screens with the control's fluctuation control at 1, the
                        // buffer count comes from a per-count key, built by appending the screen
                        // count. Example: 9 screens with H.265 read
                        // 'MPEG4FluctionBufferForH265_9', and any other format reads
                        // 'MPEG4FluctionBuffer_9'.
                        if (_equipment.ImageFormat == CompressType.H265)
                        {
                            SoundName = "MPEG4FluctionBufferForH265_" + screenNumber;
                        }
                        else
                        {
                            SoundName = "MPEG4FluctionBuffer_" + screenNumber;
                        }
                        webVideoCtrl.DecodeBufferCount = ConstantManager.Instance.GetAsInt(SoundName);

                        // Internet mode接続時はセット
                        if (_equipment.InternetModeSetting)
                        {
                            // Only internet-mode connections get the configured
                            // 'ReceiveBufferTime' wait; every other case sets 0.
                            webVideoCtrl.ReceiveWaitTime = ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                        }
                        else
                        {
                            webVideoCtrl.ReceiveWaitTime = 0;
                        }
                    }
                    else
                    {
                        // Without fluctuation control, the buffer count is DEC_BUF (2) and there
                        // is no receive wait.
                        webVideoCtrl.DecodeBufferCount = DEC_BUF;
                        webVideoCtrl.ReceiveWaitTime = 0;
                    }
                }
                else
                {
                    // More than 16 screens always use DEC_BUF and no receive wait, whatever the
                    // fluctuation setting.
                    webVideoCtrl.DecodeBufferCount = DEC_BUF;
                    webVideoCtrl.ReceiveWaitTime = 0;
                }

                // 映像補完設定
                if (activeX[0].HalfTone == (int)HalfTone.ON)
                {
                    // Half-tone on sets interpolation mode 5; off writes the numeric value of
                    // HalfTone.OFF.
                    webVideoCtrl.InterpolationMode = 5;
                }
                else
                {
                    webVideoCtrl.InterpolationMode = (int)HalfTone.OFF;
                }

                // With SSL the control is told to ignore SSL errors and to use RTSP scheme 1 for
                // both video and audio. Without SSL all three are set to 0.
                if (_equipment.SslFlag)
                {
                    webVideoCtrl.IgnoreSSLError = 1;

                    // 音声双方向対応
                    webVideoCtrl.RTSPScheme = 1;
                    webVideoCtrl.RTSPSchemeAudio = 1;
                }
                else
                {
                    webVideoCtrl.IgnoreSSLError = 0;

                    // 音声双方向対応
                    webVideoCtrl.RTSPScheme = 0;
                    webVideoCtrl.RTSPSchemeAudio = 0;
                }

                ((WebMediaActiveX)webVideoCtrl).OutputWebMediaProperty();

                // SDRecorderMode is set to 0, matching RecorderType 0 above.
                webVideoCtrl.SDRecorderMode = 0;

                // 暗号化
                if (_equipment.Cipher)
                {
                    // With encryption on, the equipment's cipher key becomes the control's AES
                    // password; otherwise the password is set to an empty string. setCipherKey can
                    // later replace the key on a running control.
                    webVideoCtrl.SetAESPassword(_equipment.CipherKey);
                }
                else
                {
                    webVideoCtrl.SetAESPassword("");
                }

                // ライブ開始
                APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent webVideoCtrl.StartLive() Start");

                // startTickWeb times only the control's own StartLive call for the log line after
                // it.
                int startTickWeb = Environment.TickCount;

                // ランダムポート無効時は、代理ポート初期値
                int UDPPortBefore = webVideoCtrl.UDPPort;

                // start
                webVideoCtrl.StartLive();

                // 最新ポート保持
                int UDPPortBehind = webVideoCtrl.UDPPort;

                // ランダムポート有効時かつポートが変わた場合は最新ポートをセットする
                if (UDPPortBefore != UDPPortBehind)
                {
                    // The UDP port is read before and after the control starts, and only a change
                    // is passed to RandomUdpPort.SetCurPort. So the shared tracker hears about the
                    // port only when the control ended up with a different one.
                    RandomUdpPort.SetCurPort(UDPPortBehind);
                }

                // Subtracting two TickCount readings gives elapsed milliseconds. The int
                // wrap-around still yields the right difference for intervals under about 24.8
                // days.
                int endTickWeb = Environment.TickCount;
                endTickWeb = endTickWeb - startTickWeb;

                APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent webVideoCtrl.StartLive() End time=" + endTickWeb);

                // HealthCheckステータス
                _equipment.HealthCheckResult = HealthCheckStatus.OK;

                // 1画面かつPTZ権限所持かつドラッグズーム対応カメラ(
                // or
                // 固定デジタルズーム機能有り かつ ドラッグズーム画面移行(to-beの新アーキ機のみ)
                // )
                // モニター表示の場合はOptionsで制御する
                if (screenNumber == 1 &&
                    PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) &&
                    (CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version)
                    || (activeX[0].FixedEleZoomEnable && (int)ConstantManager.Lineup == (int)ConstantManager.LineupValue.ASM300)))
                {
                    // Drag zoom is considered only for a single screen, where the user holds the
                    // 'control' command category and the camera either supports drag zoom or has
                    // fixed electronic zoom on one specific lineup. Within that, it is enabled
                    // when the control is not on a monitor or monitor PTZ is allowed, the control
                    // is not in a sequence, and the lineup is one of two values. The second of
                    // those lineup values counts only when its PTZ enable setting is non-zero.
                    if ((activeX[0].Monitor == 0 || ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0) &&
                        activeX[0].Sequence == false &&
                        ((int)(ConstantManager.Lineup) == (int)ConstantManager.LineupValue.ASM300 ||
                         ((int)(ConstantManager.Lineup) == (int)ConstantManager.LineupValue.ASM30 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() カメラ操作可能");

                        // 映像上ドラッグズーム有効
                        webVideoCtrl.VmdEnable = 1;
                        // DragZoomEnable on the control mirrors the VmdEnable value written just
                        // before, so callers can read the drag-zoom state from the control.
                        activeX[0].DragZoomEnable = true;
                    }
                    else
                    {
                        APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() カメラ操作不可");

                        // 映像上ドラッグズーム無効
                        webVideoCtrl.VmdEnable = 0;
                        // When drag zoom is refused, VmdEnable is cleared and DragZoomEnable set
                        // false; the VMD area pattern is still set afterwards for both outcomes.
                        activeX[0].DragZoomEnable = false;
                    }

                    // ドラッグズーム有効時、フレーム設定する
                    webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                }
            }
            else
            {
                // A failed log-on is logged and raised through FireNetworkErrorEvent with the
                // Login status and the log-on result. The control stays marked Starting, and no
                // exception is thrown.
                APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent ★ログイン失敗=" + _equipment.LogOnInfo.Result);

                // ログイン状態をネットワークエラーに設定する
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Login, _equipment.LogOnInfo.Result);
            }

            // Elapsed time for the whole call, computed with the same wrap-tolerant subtraction as
            // the control timing.
            startTick = Environment.TickCount - startTick;
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + startTick);

            // True is returned on every path that does not throw, including a failed log-on;
            // failures are reported through the network error event instead.
            return true;
        }

        /// <summary>
        /// 無効化したライブ画像を開始します。
        /// </summary>
        /// <param name="activeX">映像対応ActiveXの配列</param>
        /// <param name="networkErrorStatus">「ライブ停止契機」ネットワークエラー状態</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // ライブ映像監視共有メモリ情報を設定
            System.Threading.Mutex mutex = new System.Threading.Mutex();
            // As in the short StartLive overload, SharedMemoryNameNone turns off the shared-memory
            // log-off, so the placeholder Mutex and process number 0 are not used.
            SharedMemoryName shareMemName = SharedMemoryName.SharedMemoryNameNone;

            return StopLive(activeX, networkErrorStatus, shareMemName, 0, mutex, false);
        }

        /// <summary>
        /// 無効化したライブ画像を開始します。
        /// </summary>
        /// <param name="activeX">映像対応ActiveXの配列</param>
        /// <param name="networkErrorStatus">「ライブ停止契機」ネットワークエラー状態</param>
        /// <param name="shareMemName">共有メモリファイル名</param>
        /// <param name="procNo">プロセスNo</param>
        /// <param name="memMutex">共有メモリ用Mutex</param>
        /// <param name="statusReset">ステータスリセットフラグ</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, System.Threading.Mutex memMutex, bool statusReset)
        {
            // The log line includes the stop reason, which decides the retry and cleanup steps
            // below.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            int startTick = Environment.TickCount;

            // Same single-control rule as StartLive: null or any length other than 1 throws before
            // any retry, log-off or control call.
            if (activeX == null)
            {
                // 引数エラー
                throw new ArgumentNullException("activeX");
            }
            else if (activeX.Length != 1)
            {
                // 引数エラー
                throw new ArgumentException("ActiveXLengthError");
            }

            // 接続ステータスが正常状態以外の場合、リトライ用ログイン情報を保存する
            if (networkErrorStatus != NetworkErrorStatus.Login)
            {
                // A stop for any reason other than a login error cancels the login retry.
                _equipment.StopLogOnRetry();
            }
            else
            {
                // For a login-error stop, the log-on result decides. The listed results break out
                // without starting a retry. ActivexRtspError, ResolutionChange and every unlisted
                // result start a retry carrying that result.
                switch (_equipment.LogOnInfo.Result)
                {
                    // 待ちきる
                    case LogOnResult.PortCompositeError:
                    case LogOnResult.ResolutionError:
                    case LogOnResult.G711Error:
                    case LogOnResult.MulticastAutoStartAuthenticationError:
                    case LogOnResult.InternetModeSetAuthenticationError:
                    case LogOnResult.ResolutionOver:
                        break;
                    // 解像度変更のみ例外で再接続する
                    case LogOnResult.ActivexRtspError:
                    case LogOnResult.ResolutionChange:
                    default:
                        // The retry receives the current log-on result, so the retry logic can act
                        // on the cause.
                        _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
                        break;
                }
            }

            // 異常終了の場合は、マルチキャストオート接続情報をクリアする
            if (networkErrorStatus == NetworkErrorStatus.Login ||
                networkErrorStatus == NetworkErrorStatus.HealthCheck)
            {

                // Stops after a login error or a failed health check also delete this equipment's
                // multicast auto log-on entry. The entry is keyed by equipment ID, current
                // StreamType and child ID. The next StartLive then finds no entry and uses the
                // plain multicast setup rather than the auto-start one.
                if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                                                              _equipment.StreamType.ToString(),
                                                              _equipment.ChildId.ToString()))
                {
                    MultiAutoLogOnInfoManager.Instance.Delete(_equipment.EquipmentId.ToString(),
                                                              _equipment.StreamType.ToString(),
                                                              _equipment.ChildId.ToString());
                }
            }

            // 機器の接続状態をActiveXに設定する
            activeX[0].Status = VideoActiveXStatus.Stopping;

            // 接続情報を取る前に送信機能を停止する
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
            // StopSend comes before StopLive, and both come before StopAudioStatus and LogOff. The
            // equipment is therefore still logged on while the control shuts down.
            webVideoCtrl.StopSend();

            // stop
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent webVideoCtrl.StopLive() Start");

            // Times only the control's StopLive call for the log line that follows.
            int startTickWeb = Environment.TickCount;
            webVideoCtrl.StopLive();
            int endTickWeb = Environment.TickCount;
            endTickWeb = endTickWeb - startTickWeb;

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent webVideoCtrl.StopLive() End time=" + endTickWeb);

            // ドラッグズーム無効
            webVideoCtrl.VmdEnable = 0;

            webVideoCtrl.ClearImage();

            // Audio status handling and the log-on are ended on every stop, whatever the reason.
            _equipment.StopAudioStatus();

            _equipment.LogOff();

            // ライブ映像監視共有メモリからログオフ情報を削除する
            if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != SharedMemoryName.SharedMemoryNameNone)
            {
                // areaNo here is built from the caller's process number and the control's Tag;
                // infoShareLocalProcCheck is not used. Example: procNo 1 and Tag 2 give slot 6.
                // Tag must hold a boxed int, or the unboxing cast throws.
                int areaNo = 0;

                areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[0].Tag);

                // The log-off helper writes -1 for this equipment into that slot under memMutex.
                CameraLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
            }

            // Total elapsed time for the stop, reported with the host name.
            startTick = Environment.TickCount - startTick;
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + startTick);

            // True is returned on every path that does not throw; retry and error handling happen
            // through the equipment instead.
            return true;
        }

        /// <summary>
        /// HealthCheckのステータスを設定する
        /// ※MulticastManagerComponentから呼ばれる
        /// </summary>
        /// <param name="HealthCheckResult">HealthCheck実施結果</param>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Overwrites the equipment's health-check result. StartLive sets OK after a successful
            // start, and this call lets the multicast side replace that value later.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.HealthCheckStatusSet()");

            // 機器のHealthCheckステータスを設定
            _equipment.HealthCheckResult = HealthCheckResult;
        }
        #endregion

        #region 内部メソッド

        /// <summary>
        /// 内部メソッド　カメラ用SetWEbVideo,マルチキャスト
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoActiveX</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Sets up the control for plain multicast from the equipment settings and LogOnInfo.
            // It only assigns properties; StartLive starts the stream afterwards.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoMulticast() Start");

            // マルチキャスト
            webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.RTP;

            // A configured proxy replaces the RTP access type set just above with HTTP access
            // through the proxy host and port.
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.Http;
            }

            // MPEG4, H264 and H265 are mapped to the control's video format. Any other format
            // throws ArgumentNullException with the CameraImageFormatError text, which StartLive
            // does not catch.
            if (_equipment.ImageFormat == CompressType.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.MPEG4;
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H265;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 共通設定
            webVideoCtrl.RateEstimateMode = 0;
            // The HTTP port comes from the equipment. The retry count and interval come from the
            // class constants, and the interval is reused as HttpTimeout below.
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // Internet mode carries video over RTSP on TCP to '/MediaInput' plus a stream suffix.
            // Example: Stream3 gives '/MediaInput/stream_3', any other non-None value gives
            // '/stream_1', and None leaves '/MediaInput' alone.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = (int)VideoTransMethod.RTSP_TCP;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                if ((_equipment.ImageFormat == CompressType.H264) || (_equipment.ImageFormat == CompressType.H265))
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }

                if (_equipment.StreamType == StreamType.None)
                {
                    // do nothing
                }
                else
                {
                    switch (_equipment.StreamType)
                    {
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                // Without internet mode the transport is UDP_UNICAST even for multicast. Multicast
                // itself is selected by MultiCastMode 1, with the group address and UDP port from
                // LogOnInfo.
                webVideoCtrl.TransMethod = (int)VideoTransMethod.UDP_UNICAST;
            }

            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            // PORT_CAMERA is reused below as AudioMyPortString, which becomes a query key in the
            // audio send URLs.
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // The query suffix follows the same rule as the RTSP path: Stream1 to Stream4 give
            // '&stream=1' to '&stream=4', other values give '&stream=1', and None gives an empty
            // suffix. The video URLs and the RTP audio URLs append it.
            string stream = string.Empty;
            if (_equipment.StreamType == StreamType.None)
            {
                //do nothing
            }
            else
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream1:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        stream = "&stream=2";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=3";
                        break;
                    case StreamType.Stream4:
                        stream = "&stream=4";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            if (_equipment.ImageFormat == CompressType.H264)
            {
                // The video start, stop and keep-alive URLs use the equipment's scheme string,
                // converted host name and log-on UID, with 'h264' or 'h265' in the path and the
                // mode. Example for H.265, UID 12 and Stream2:
                // '<scheme>://<host>/cgi-bin/h265?connect=start&protocol=rtp&UID=12&stream=2'. The
                // H264StartUrl and H264StopUrl properties are used for H.265 as well.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else
            {
                // Only H264 and H265 have URLs here; any other format throws
                // CameraImageFormatError.
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // HealthCheck SSLコネクション,ユーザ認証,待ち受けポートネクスト(9001)ならコーデックポート＋１する
            webVideoCtrl.HealthCheckTime = 30;

            // In internet mode, outgoing audio goes over HTTP and the audio URLs carry no stream
            // suffix. Otherwise audio goes over RTP on UDP with ports from LogOnInfo, and the
            // receive, send and keep-alive URLs all append the stream suffix.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.HTTP_SEND;
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            }
            else
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.RTP_UDP_SEND;
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;
                webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                // The send URLs read AudioMyPortString and DstUDPPort back from the control, so
                // both must be assigned before these lines. If the control returns the values it
                // was given, OutPort 5000 adds '&my_port=5000' before the stream suffix.
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }

            // 音声フォーマット、ビットレート（ G711 : 64(固定) / L16 : 256 or 512）
            webVideoCtrl.VoiceFormat = 0;
            // Voice format 0 is used with the log-on audio bit rate for both receiving and
            // sending.
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // 音声ミュート・音量
            webVideoCtrl.Mute = mute;
            // Mute and volume are the control's own MuteLevel and VolumeLevel, passed in by
            // StartLive.
            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            //音声バッファ（固定値）5×100mS単位
            webVideoCtrl.VoiceBuffer = 500;

            //音声インターバル
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            // The receive and send intervals are the log-on's InInterval and OutInterval.
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            //音声送信バッファ
            webVideoCtrl.VoiceSendFormat = 0;

            //マイクボリューム（固定値）10設定
            webVideoCtrl.MicrophoneVolume = 10;

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// 内部メソッド　カメラ用SetWEbVideo,マルチキャストオート接続
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoActiveX</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Sets up the control for multicast when the equipment already has a multicast auto
            // log-on entry. The transport is always UDP_UNICAST with MultiCastMode 1, and internet
            // mode is not consulted. The video start, stop and keep-alive URLs are left empty.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            // マルチキャスト
            webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.RTP;

            // The proxy rule matches the plain multicast helper: a proxy switches access to HTTP
            // through the proxy host and port.
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.Http;
            }

            if (_equipment.ImageFormat == CompressType.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.MPEG4;
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H265;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 共通設定
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // There is no RTSP branch here, so internet mode does not change the transport.
            webVideoCtrl.TransMethod = (int)VideoTransMethod.UDP_UNICAST;

            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // The stream suffix is built as in the other helpers but is used only by the audio
            // send URLs below.
            string stream = string.Empty;
            if (_equipment.StreamType == StreamType.None)
            {
                //do nothing
            }
            else
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream1:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        stream = "&stream=2";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=3";
                        break;
                    case StreamType.Stream4:
                        stream = "&stream=4";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // Both codecs clear the start and stop URLs; any other format throws
            // CameraImageFormatError.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.H264StartUrl = "";
                webVideoCtrl.H264StopUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = "";
                webVideoCtrl.H264StopUrl = "";
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.HealthCheckTime = 30;

            // The video keep-alive URL is empty for every accepted format.
            if (_equipment.ImageFormat == CompressType.MPEG4)
            {
                webVideoCtrl.HealthCheckUrl = ""; // MPEG-4は無し
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 音声フォーマット、ビットレート（ G711 : 64(固定) / L16 : 256 or 512）
            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // Audio is received over UDP unicast and sent over RTP/UDP to the camera host at
            // OutPort.
            webVideoCtrl.AudioTransMethod = (int)VideoTransMethod.UDP_UNICAST;
            webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.RTP_UDP_SEND;
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;

            // 音声ミュート・音量
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            //音声バッファ（固定値）5×100mS単位
            webVideoCtrl.VoiceBuffer = 500;

            //音声インターバル
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            //音声送信バッファ
            webVideoCtrl.VoiceSendFormat = 0;

            //マイクボリューム（固定値）10設定
            webVideoCtrl.MicrophoneVolume = 10;

            // Only the audio send URLs are filled, in the same form as plain multicast; the
            // receive and audio keep-alive URLs stay empty. AudioMyPortString and DstUDPPort are
            // assigned before these URLs because they read both back.
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = "";
            webVideoCtrl.RTPStopUrl = "";
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
            webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
            webVideoCtrl.AudioHealthCheckUrl = "";

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// 内部メソッド　カメラ用SetWebVideo,オート固定ユニキャスト
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoActiveX</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Sets up the control for unicast. The setup matches the manual unicast helper except
            // that FixUDPPort is 0 here and 1 there.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoAutoUnicast() Start");

            // ユニキャスト
            webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.RTP;

            // A proxy switches access to HTTP, as in the multicast helpers.
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.Http;
            }

            if (_equipment.ImageFormat == CompressType.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.MPEG4;
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H265;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 共通設定
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // The internet-mode RTSP path and the UDP alternative follow the same rules as the
            // multicast helper.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = (int)VideoTransMethod.RTSP_TCP;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                if ((_equipment.ImageFormat == CompressType.H264) || (_equipment.ImageFormat == CompressType.H265))
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }

                if (_equipment.StreamType == StreamType.None)
                {
                    // do nothing
                }
                else
                {
                    switch (_equipment.StreamType)
                    {
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                webVideoCtrl.TransMethod = (int)VideoTransMethod.UDP_UNICAST;
            }

            webVideoCtrl.ShowMode = 0;
            // MultiCastMode 0 selects unicast. The local UDP port and the camera's output port
            // both come from LogOnInfo.
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;

            // 0 here, where the manual helper sets 1 to fix the port number.
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string stream = string.Empty;
            if (_equipment.StreamType == StreamType.None)
            {
                //do nothing
            }
            else
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream1:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        stream = "&stream=2";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=3";
                        break;
                    case StreamType.Stream4:
                        stream = "&stream=4";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // The video URLs use the same scheme, host, UID and stream suffix as the multicast
            // helper.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // HealthCheck SSLコネクション,ユーザ認証,待ち受けポートネクスト(9001)ならコーデックポート＋１する
            webVideoCtrl.HealthCheckTime = 30;

            // Audio follows the same split: HTTP sending in internet mode, RTP/UDP with stream
            // suffixes otherwise.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.HTTP_SEND;
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            }
            else
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.RTP_UDP_SEND;
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;
                webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }

            // 音声フォーマット、ビットレート（ G711 : 64(固定) / L16 : 256 or 512）
            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            // Audio receiving uses UDP unicast in both internet and non-internet mode.
            webVideoCtrl.AudioTransMethod = (int)VideoTransMethod.UDP_UNICAST;

            // 音声ミュート・音量
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            // 音声バッファ（固定値）5×100mS単位
            webVideoCtrl.VoiceBuffer = 500;

            // 音声インターバル
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            // 音声送信バッファ
            webVideoCtrl.VoiceSendFormat = 0;

            // マイクボリューム（固定値）10設定
            webVideoCtrl.MicrophoneVolume = 10;

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// 内部メソッド　カメラ用SetWebVideo,手動固定ユニキャスト
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoActiveX</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Same setup as auto unicast, except that FixUDPPort is 1.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoManualUnicast() Start");

            // ユニキャスト
            webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.RTP;

            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.Http;
            }

            if (_equipment.ImageFormat == CompressType.MPEG4)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.MPEG4;
            }
            else if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)VideoFormat.H265;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // 共通設定
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // Internet mode again switches video to RTSP over TCP with the '/MediaInput/stream_N'
            // path.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = (int)VideoTransMethod.RTSP_TCP;
                webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

                if ((_equipment.ImageFormat == CompressType.H264) || (_equipment.ImageFormat == CompressType.H265))
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput";
                }
                else
                {
                    throw new System.ArgumentNullException("CameraImageFormatError");
                }

                if (_equipment.StreamType == StreamType.None)
                {
                    // do nothing
                }
                else
                {
                    switch (_equipment.StreamType)
                    {
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName += "/stream_2";
                            break;
                        case StreamType.Stream3:
                            webVideoCtrl.RTSPPathName += "/stream_3";
                            break;
                        case StreamType.Stream4:
                            webVideoCtrl.RTSPPathName += "/stream_4";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName += "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                webVideoCtrl.TransMethod = (int)VideoTransMethod.UDP_UNICAST;
            }

            webVideoCtrl.ShowMode = 0;
            // MultiCastMode 0 and the LogOnInfo ports match the auto unicast helper.
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;

            //ポート番号固定   FixUDPPort 1
            webVideoCtrl.FixUDPPort = 1;

            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string stream = string.Empty;
            if (_equipment.StreamType == StreamType.None)
            {
                //do nothing
            }
            else
            {
                switch (_equipment.StreamType)
                {
                    case StreamType.Stream1:
                        stream = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        stream = "&stream=2";
                        break;
                    case StreamType.Stream3:
                        stream = "&stream=3";
                        break;
                    case StreamType.Stream4:
                        stream = "&stream=4";
                        break;
                    default:
                        stream = "&stream=1";
                        break;
                }
            }

            // Same video URL pattern as the other RTP helpers.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/h265?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=h265&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }
            else
            {
                throw new System.ArgumentNullException("CameraImageFormatError");
            }

            // HealthCheck SSLコネクション,ユーザ認証,待ち受けポートネクスト(9001)ならコーデックポート＋１する
            webVideoCtrl.HealthCheckTime = 30;

            // Same audio URL split as the other unicast helper.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.HTTP_SEND;
                webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
                webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            }
            else
            {
                webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.RTP_UDP_SEND;
                webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
                webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;
                webVideoCtrl.RTPUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.RTPStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + stream;
                webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream;
                webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + stream;
            }

            // 音声フォーマット、ビットレート（ G711 : 64(固定) / L16 : 256 or 512）
            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = (int)VideoTransMethod.UDP_UNICAST;

            // 音声ミュート・音量
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            webVideoCtrl.ErrorConcealment = 1;

            //音声バッファ（固定値）5×100mS単位
            webVideoCtrl.VoiceBuffer = 500;

            //音声インターバル
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            //音声送信バッファ
            webVideoCtrl.VoiceSendFormat = 0;

            //マイクボリューム（固定値）10設定
            webVideoCtrl.MicrophoneVolume = 10;

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoManualUnicast() End");
        }

        /// <summary>
        /// 内部メソッド　カメラ用SetWebVideo,DualJPEG
        /// </summary>
        /// <param name="webVideoCtrl">WebVideoActiveX</param>
        /// <param name="mute">ミュート</param>
        /// <param name="volume">音量</param>
        /// <param name="screenNumber">画面数</param>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            // Sets up the control for JPEG delivery. The video format is JPEG, the transport UDP
            // unicast and the port name 'PORT'. The width and frame rate depend on the screen
            // count, the layout and the camera's capture mode.
            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoDualJPEG() Start");

            // jpeg
            webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.RTP;

            // A proxy switches access to HTTP here as well.
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;

                webVideoCtrl.AccessType = (int)WebVideoActiveXAccess.Http;
            }

            // The video format is JPEG whatever the equipment's ImageFormat, so no codec check is
            // made.
            webVideoCtrl.ImageFormat = (int)VideoFormat.JPEG;

            // 共通設定
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            webVideoCtrl.TransMethod = (int)VideoTransMethod.UDP_UNICAST;
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // 'PORT' here, not PORT_CAMERA as in the other helpers.
            webVideoCtrl.MyPortString = "PORT";

            //ポート番号固定   FixUDPPort 0
            webVideoCtrl.FixUDPPort = 0;

            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // resolution always ends as a decimal width string, which Int32.Parse relies on later.
            string resolution;

            // 解像度設定（パネル数により設定値を変える）
            switch (_equipment.JpegResolution)
            {
                // Only the VGA JPEG setting depends on the capture mode and the screen count.
                // Every other resolution type maps to a fixed width string, and unlisted types
                // give '640'.
                case ResolutionType.Size_VGA:

                    // Capture modes 3, 13 and 2 each use their own set of configured resolution
                    // names, converted by ChangeJpegResolution and then checked against the
                    // camera's capabilities. Example: mode 3 with 4 screens reads JPEG_3M_4, say
                    // 'VGA'. That becomes '640' and stays '640' after the capability check.
                    if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        switch (screenNumber)
                        {
                            case 1:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_1);
                                break;
                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_2);
                                break;
                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_4);
                                break;
                            case 5:
                                // Layout and orientation are read through the control's
                                // IVideoActiveX interface because this method receives only the
                                // AxWebMedia. The cast throws if the control does not implement
                                // that interface.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_S);
                                }
                                break;
                            case 6:
                                // For 6 screens, YokoTile uses the '_L' setting. Other layouts use
                                // the plain setting unless the orientation is Yoko, which uses
                                // '_S'.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_L);
                                }
                                else
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Yoko)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_S);
                                    }
                                }
                                break;
                            // 9, 12, 16 and 25 to 64 screens each have one setting, whatever the
                            // layout.
                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_9);
                                break;
                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_12);
                                break;
                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_16);
                                break;
                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_25);
                                break;
                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_36);
                                break;
                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_49);
                                break;
                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_64);
                                break;
                            case 3:
                                // For 3 and 7 screens in YokoTile, Tate uses the '_V' setting and
                                // other orientations '_L'. Non-YokoTile layouts use '_S'.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_S);
                                }
                                break;
                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_S);
                                }
                                break;
                            // 10 and 13 screens choose only by layout: YokoTile uses '_L', and
                            // anything else '_S'.
                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_S);
                                }
                                break;
                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_S);
                                }
                                break;
                            default:
                                // An unlisted screen count throws here. This helper has no catch,
                                // so the exception leaves StartLive.
                                throw new System.ArgumentException("screenNumberError");
                        }

                        // CheckJpegResolutionRange returns '640' when no resolution type in the
                        // camera's capability list maps to the chosen width.
                        resolution = CheckJpegResolutionRange(resolution);
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        // Mode 13 uses the JPEG_RESOLUTION_13M_* settings with the same
                        // screen-count, layout and orientation rules as mode 3.
                        switch (screenNumber)
                        {
                            case 1:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_1);
                                break;
                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_2);
                                break;
                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_4);
                                break;
                            case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_S);
                                }
                                break;
                            case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_L);
                                }
                                else
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Yoko)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_S);
                                    }
                                }
                                break;
                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_9);
                                break;
                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_12);
                                break;
                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_16);
                                break;
                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_25);
                                break;
                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_36);
                                break;
                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_49);
                                break;
                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_64);
                                break;
                            case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_S);
                                }
                                break;
                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_S);
                                }
                                break;
                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_S);
                                }
                                break;
                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_S);
                                }
                                break;
                            default:
                                throw new System.ArgumentException("screenNumberError");
                        }

                        resolution = CheckJpegResolutionRange(resolution);
                    }
                    else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode2)
                    {
                        // Mode 2 uses the JPEG_RESOLUTION_2M_* settings with the same rules.
                        switch (screenNumber)
                        {
                            case 1:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_1);
                                break;
                            case 2:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_2);
                                break;
                            case 4:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_4);
                                break;
                            case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_S);
                                }
                                break;
                            case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_L);
                                }
                                else
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Yoko)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_S);
                                    }
                                }
                                break;
                            case 9:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_9);
                                break;
                            case 12:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_12);
                                break;
                            case 16:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_16);
                                break;
                            case 25:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_25);
                                break;
                            case 36:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_36);
                                break;
                            case 49:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_49);
                                break;
                            case 64:
                                resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_64);
                                break;
                            case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_S);
                                }
                                break;
                            case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType != AreaQuoridorType.Tate)
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_L);
                                    }
                                    else
                                    {
                                        resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_V);
                                    }
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_S);
                                }
                                break;
                            case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_S);
                                }
                                break;
                            case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.YokoTile)
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_L);
                                }
                                else
                                {
                                    resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_S);
                                }
                                break;
                            default:
                                throw new System.ArgumentException("screenNumberError");
                        }

                        resolution = CheckJpegResolutionRange(resolution);
                    }
                    else
                    {
                        // Other capture modes skip the configured settings and the capability
                        // check. The square counts from 9 to 64 get '320', and every other count
                        // gets '640'.
                        if (screenNumber == 9 || screenNumber == 16 || screenNumber == 25 || screenNumber == 36 || screenNumber == 49 || screenNumber == 64)
                        {
                            // 320は9～
                            resolution = "320";
                        }
                        else
                        {
                            resolution = "640";
                        }
                    }
                    break;
                // Non-VGA JPEG settings map straight to a width string, using the same table
                // CheckJpegResolutionRange applies to capabilities.
                case ResolutionType.Size_QXGA:
                    resolution = "2048";
                    break;
                // Size_SXGA, Size_1280x1280 and Size_1280x1920 all give '1280'.
                case ResolutionType.Size_SXGA:
                case ResolutionType.Size_1280x1280:
                case ResolutionType.Size_1280x1920:
                    resolution = "1280";
                    break;
                case ResolutionType.Size_WXGA:
                    resolution = "800";
                    break;
                case ResolutionType.Size_XGA:
                case ResolutionType.Size_800x150:
                case ResolutionType.Size_800x1280:
                case ResolutionType.Size_800x800:
                case ResolutionType.Size_1920x1920:
                    resolution = "640";
                    break;
                case ResolutionType.Size_SVGA:
                case ResolutionType.Size_400x400:
                case ResolutionType.Size_400x600:
                    resolution = "320";
                    break;
                case ResolutionType.Size_1600:
                    resolution = "1920";
                    break;
                case ResolutionType.Size_180_320:
                case ResolutionType.Size_320_320:
                case ResolutionType.Size_320_640:
                    resolution = "160";
                    break;
                case ResolutionType.Size_644:
                    resolution = "400";
                    break;
                case ResolutionType.Size_645:
                    resolution = "1600";
                    break;
                // JPEG resolution types not listed fall back to '640'.
                default:
                    resolution = "640";
                    break;
            }

            // The calculated rate is divided by 100 for the URL, so 150 becomes 1.5. The division
            // is in float, so a rate of 0 gives '0'.
            int capabilityCameraLiveRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, Int32.Parse(resolution), _equipment.JpegFrameRate);
            webVideoCtrl.MaxViewRate = 0;
            float framerate = (float)capabilityCameraLiveRate / 100;

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent CapabilityCameraLiveRate=" + capabilityCameraLiveRate + "Resolution=" + resolution);

            // The frame rate is formatted with the ja-JP culture, whose decimal separator is a
            // period, so the URL text does not depend on the machine's culture. Example: UID 12,
            // rate 150 and width '640' give
            // '...jpeg?connect=start&UID=12&framerate=1.5&resolution=640'. The stop URL carries
            // only the UID.
            webVideoCtrl.JPEGPushUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?connect=start&UID=" + _equipment.LogOnInfo.Uid + "&framerate=" + framerate.ToString(new CultureInfo("ja-JP")) + "&resolution=" + resolution;
            webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/jpeg?connect=stop&UID=" + _equipment.LogOnInfo.Uid;

            // The keep-alive uses mode=jpeg over HTTP, with the same 30-second-style
            // HealthCheckTime value as the other helpers.
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HealthCheckTime = 30;

            //音声フォーマット、ビットレート（ G711 : 64(固定) / L16 : 256 or 512）
            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;

            // Audio in both directions uses HTTP here. The receive, send, keep-alive and speaker
            // URLs are all built from the scheme, host and UID, with no stream suffix.
            webVideoCtrl.AudioTransMethod = (int)VideoTransMethod.HTTP;
            webVideoCtrl.AudioTransSendMethod = (int)VideoTransSendMethod.HTTP_SEND;

            // 音声ミュート・音量
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;

            //音声バッファ（固定値）5×100mS単位
            webVideoCtrl.VoiceBuffer = 500;

            //音声インターバル
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;

            //音声送信バッファ
            webVideoCtrl.VoiceSendFormat = 0;

            //マイクボリューム（固定値）10設定
            webVideoCtrl.MicrophoneVolume = 10;

            webVideoCtrl.HTTPPushUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName + "/cgi-bin/audio_out";

            APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// jpegのJPEG解像度を編集、変更
        /// </summary>
        /// <remarks>
        /// 機種ごとにXMLの値を用いて変換を行う
        /// 変換を意図する文字列である場合はそのまま変換する
        /// </remarks>
        /// <param name="resolution">解像度</param>
        /// <returns>jpeg解像度</returns>
        private string ChangeJpegResolution(string resolution)
        {
            // Maps a configured resolution name to the width string sent to the camera: QVGA 320,
            // VGA 640, SVGA 800, SXVGA 1280, QXGA 2048 and FHD 1920. Matching is exact and
            // case-sensitive. Any other value, including null, throws ArgumentNullException with
            // JpegResolutionError, which SetWebVideoDualJPEG does not catch.
            string jpegResolution;

            switch (resolution)
            {
                case "QVGA":
                    jpegResolution = "320";
                    break;
                case "VGA":
                    jpegResolution = "640";
                    break;
                case "SVGA":
                    jpegResolution = "800";
                    break;
                case "SXVGA":
                    jpegResolution = "1280";
                    break;
                case "QXGA":
                    jpegResolution = "2048";
                    break;
                case "FHD": //2M
                    jpegResolution = "1920";
                    break;
                default:
                    throw new System.ArgumentNullException("JpegResolutionError");
            }

            return jpegResolution;
        }

        /// <summary>
        /// jpegを対象とした解像度を、機種ごとの能力比較でチェックする
        /// 合致する項目がなかった場合、VGA(640)を返す
        /// </summary>
        /// <param name="resolution">解像度</param>
        /// <returns>jpeg解像度</returns>
        private string CheckJpegResolutionRange(string resolution)
        {
            // Starts from '640' and walks the camera's capability list for its catalog name and
            // version. Each ResolutionType is mapped to a width string with the same table
            // SetWebVideoDualJPEG uses, and the first one equal to the requested width returns
            // that width. Example: a request for '2048' from a camera whose list has no Size_QXGA
            // returns '640', and an empty list also returns '640'.
            string returnResolution = "640";
            foreach (ResolutionType r in CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version))
            {
                string jpegResolution;

                switch (r)
                {
                    case ResolutionType.Size_QXGA:
                        jpegResolution = "2048";
                        break;
                    case ResolutionType.Size_SXGA:
                    case ResolutionType.Size_1280x1280:
                    case ResolutionType.Size_1280x1920:
                        jpegResolution = "1280";
                        break;
                    case ResolutionType.Size_WXGA:
                        jpegResolution = "800";
                        break;
                    case ResolutionType.Size_XGA:
                    case ResolutionType.Size_800x150:
                    case ResolutionType.Size_800x1280:
                    case ResolutionType.Size_800x800:
                    case ResolutionType.Size_1920x1920:
                        jpegResolution = "640";
                        break;
                    case ResolutionType.Size_SVGA:
                    case ResolutionType.Size_400x400:
                    case ResolutionType.Size_400x600:
                        jpegResolution = "320";
                        break;
                    case ResolutionType.Size_1600:
                        jpegResolution = "1920";
                        break;
                    case ResolutionType.Size_180_320:
                    case ResolutionType.Size_320_320:
                    case ResolutionType.Size_320_640:
                        jpegResolution = "160";
                        break;
                    case ResolutionType.Size_644:
                        jpegResolution = "400";
                        break;
                    case ResolutionType.Size_645:
                        jpegResolution = "1600";
                        break;
                    // Types outside the table map to an empty string, which the check below never
                    // accepts.
                    default:
                        jpegResolution = string.Empty;
                        break;
                }

                // The comparison is ordinal string equality, and the loop stops at the first
                // match.
                if (!string.IsNullOrEmpty(jpegResolution) && resolution == jpegResolution)
                {
                    returnResolution = resolution;
                    break;
                }
            }

            return returnResolution;
        }

        #endregion 内部メソッド

        #region カメラIRDL用アクセス

        /// <summary>
        /// ASR500用モニター指定
        /// </summary>
        /// <param name="WindowHandle">ウィンドウハンドル</param>
        /// <returns>処理結果</returns>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            // Returns 0 for this camera type; the window handle is not used.
            return 0;
        }

        /// <summary>
        /// ASR500用マルチライブ情報取得
        /// </summary>
        /// <returns>Activexコントロールのインスタンス</returns>
        public IVideoActiveX getASR500MultiLiveUC()
        {
            // Returns null for this camera type; no control is created.
            return null;
        }

        #endregion

        #region 新アーキ追加機能

        /// <summary>
        /// 機器情報共有メソッド　カメラログオン用
        /// </summary>
        /// <param name="shareMemName">共有メモリのファイル名</param>
        /// <param name="areaNo">画面番号</param>
        /// <param name="memMutex">Mutex</param>
        private void CameraLogOnWithInfoShare(SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex, IVideoActiveX[] activeXList)
        {
            // The shared-memory Mutex is held for the whole update. The process number comes from
            // areaNo through infoShareLocalProcCheck, and each control's Tag gives its local area:
            // areaNo 5 (process 1) with Tag 2 gives slot 6. Each slot gets this equipment's ID and
            // the log-on UID parsed as int. A non-numeric UID throws FormatException, which is
            // logged and passed to ExceptionManager, and finally calls ReleaseMutex whether or not
            // the update succeeded.
            try
            {
                WaitMutex(memMutex);

                // ライブ映像監視共有メモリにログイン情報を設定する
                int procNo = infoShareLocalProcCheck(areaNo);

                // Every control in the array is written, although StartLive always passes exactly
                // one.
                foreach (IVideoActiveX ax in activeXList)
                {
                    int shareMemAreaNo = areaNoToShareMemAreaNo(procNo, (int)ax.Tag);
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, shareMemAreaNo, int.Parse(_equipment.LogOnInfo.Uid));
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged before
                // ExceptionManager handles it.
                APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.CameraLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                ReleaseMutex(memMutex);
            }
        }

        /// <summary>
        /// 機器情報共有メソッド　カメラログオフ用
        /// </summary>
        /// <param name="networkErrorStatus">「ライブ停止契機」ネットワークエラー状態</param>
        /// <param name="shareMemName">共有メモリのファイル名</param>
        /// <param name="areaNo">画面番号</param>
        /// <param name="memMutex">Mutex</param>
        private void CameraLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int areaNo, System.Threading.Mutex memMutex)
        {
            // ログイン失敗または未実施時に設定
            int equipmentId = -1;

            // Writes -1 into this equipment's slot at areaNo, then runs EquipmentIDSearch for the
            // equipment ID, all under memMutex. Here areaNo is already an absolute slot computed
            // by StopLive, whereas the log-on path converts a screen number itself.
            try
            {
                WaitMutex(memMutex);

                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, equipmentId);

                // 機器IDで再検索してRD情報の機器IDとUIDを削除
                SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);

                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                // Failures are logged with their full text and passed to ExceptionManager, like
                // the log-on path.
                APLog.Print("CameraH265", APLog.LogLevel.API, "LiveComponent.CameraLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ミューテックスの所有権を要求
        /// </summary>
        /// <param name="mutex">ミューテックスのオブジェクト</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        private static bool WaitMutex(System.Threading.Mutex mutex)
        {
            // Waits without a timeout until the Mutex is owned, then returns true. A null Mutex
            // returns false at once. WaitOne throws AbandonedMutexException when a previous owner
            // ended without releasing; that is logged and false is returned, though the calling
            // thread then owns the Mutex.
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (System.Threading.AbandonedMutexException er)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.API, er.ToString());
            }

            return false;
        }

        /// <summary>
        /// ミューテックスの所有権を解放
        /// </summary>
        /// <param name="mutex">ミューテックスのオブジェクト</param>
        private static void ReleaseMutex(System.Threading.Mutex mutex)
        {
            // Releases ownership when a Mutex was given; null does nothing. Only
            // AbandonedMutexException is caught here, so other exceptions from ReleaseMutex, such
            // as calling it without owning the Mutex, reach the caller.
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    return;
                }
            }
            catch (System.Threading.AbandonedMutexException er)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.API, er.ToString());
            }

            return;
        }

        /// <summary>
        /// エリアNoから共有メモリの領域番号を計算
        /// </summary>
        /// <param name="areaNo">画面番号</param>
        /// <returns>プロセス番号</returns>
        private int infoShareLocalProcCheck(int areaNo)
        {
            // Maps an area number to one of four process numbers in blocks of four. Below 32,
            // areaNo % 8 under 4 gives 0 and otherwise 1; from 32 upward the same test gives 2 or
            // 3. Traced through the code, areas 0–3 and 8–11 give 0, 4–7 give 1, 32–35 give 2 and
            // 36–39 give 3. Values above 63 keep cycling: 64 gives 2.
            int procNo = 0;

            if (areaNo < 32)
            {
                // 1-32
                if (areaNo % 8 < 4)
                {
                    // 1-4で二周
                    // proc1[1-4,9-12,17-20.25-28] 
                    procNo = 0;
                }
                else
                {
                    // proc2[5-8,13-16,21-24,29-32]
                    procNo = 1;
                }
            }
            else
            {
                // 33-64
                if (areaNo % 8 < 4)
                {
                    // proc3[33-36,41-44,49-52,57-60]
                    procNo = 2;
                }
                else
                {
                    // proc4[37-40,45-48,53-56,61-64]
                    procNo = 3;
                }
            }

            return procNo;
        }

        /// <summary>
        /// プロセス局所エリア番号から共有メモリ全体でのエリアNoを算出する
        /// </summary>
        /// <param name="procNo">プロセス番号</param>
        /// <param name="areaNo">画面番号</param>
        /// <returns>共有メモリの領域番号</returns>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            // Offsets a process-local area number by 0, 4, 32 or 36 for processes 0 to 3, which
            // are the first areas of each block in infoShareLocalProcCheck. Any other process
            // number returns 0, whatever areaNo is. Example: process 3 with local area 2 gives
            // slot 38.
            int shareMemAreaNo = 0;

            switch (procNo)
            {
                case 0:
                    shareMemAreaNo = areaNo;
                    break;

                case 1:
                    shareMemAreaNo = areaNo + 4;
                    break;

                case 2:
                    shareMemAreaNo = areaNo + 32;
                    break;

                case 3:
                    shareMemAreaNo = areaNo + 36;
                    break;
            }
            return shareMemAreaNo;
        }

        /// <summary>
        /// 暗号化キーを設定する(転送途中の暗号化切り替え)
        /// </summary>
        /// <param name="activeX">対象ActiveX</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cipherKey">カメラごとの暗号化キー</param>
        public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
            // Replaces the AES key on each control in the array whose CameraId equals cameraId,
            // leaving the others alone. Every control must belong to this equipment. The first one
            // that does not throws, so controls before it may already hold the new key and later
            // ones do not. All exceptions, including the null check, are caught and logged, so
            // this method never throws to its caller.
            try
            {
                if (activeX == null)
                {
                    // 引数エラー
                    throw new ArgumentNullException("activeX");
                }

                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    // 入力カメラIDとアクティブXに保持しているカメラIDが一致すれば、暗号化キーを投入する。
                    if (activeX[i].CameraId == cameraId)
                    {
                        APLog.PrintEx("LiveComponent", APLog.LogLevel.API, "IDが一致した。");
                        // Keep the order: SetAESPassword first, then CancelAESPassword on the same
                        // control.
                        AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                        // 暗号化キーの設定
                        webVideoCtrl.SetAESPassword(cipherKey);

                        // ロードメソッドによる設定追加
                        webVideoCtrl.CancelAESPassword();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the stack trace that the
                // shared-memory helpers record.
                APLog.PrintEx("LiveComponent", APLog.LogLevel.API, ex.Message);
            }
        }

        #endregion 新アーキ追加機能
    }
}
