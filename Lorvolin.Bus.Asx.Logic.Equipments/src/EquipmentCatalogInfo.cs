/*
 * Assembles the device-level record from separate info replies. The general info item supplies
 * names, version and MAC address. The summer-time item supplies the time zone and summer-time
 * schedule. The terminal, server node, network mic and failover data are kept as passed. The
 * constructor maps the equipment type lookup's "Type" string to EquipmentHardwareType, then builds
 * one CameraCatalogInfo per HDR entry using that camera's own time zone. IsRecorderSecMode is the
 * only property that can be set after construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Info.cgiで取得した情報のうち、機器情報を保持するクラスです。
    /// </summary>
    public class EquipmentCatalogInfo
    {
        private string _catalogName;
        private string _dispCatalogName;
        private string _version;
        private EquipmentHardwareType _equipmentType;
        private string _macAddress;
        private int _timeZone;
        private SummertimeType _summertimeType;
        private DateTime?[] _summertimeOnDateTimes;
        private DateTime?[] _summertimeOffDateTimes;
        private Collection<TerminalInfoItem> _terminalRecordingCameras;
        /// <summary>
        /// Created here, so the collection exists even when there are no HDR entries.
        /// </summary>
        private Collection<CameraCatalogInfo> _cameraCatalogInfos = new Collection<CameraCatalogInfo>();
        private ServerNodeInfoData _svrInfo;
        private NetworkMicInfoData _networkMicInfo;
        private FailOverInfoData _failOverInfo;
        private Collection<TerminalInfoItem> _terminalRecordingCamerasOver64;
        /// <summary>
        /// Starts empty rather than null; the constructor then replaces it with the summer-time
        /// item's value.
        /// </summary>
        private string _timeZoneArea = "";

        private bool _crop4stream = false;

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="getInfoItem"></param>
        /// <param name="hdrInfoItemCollection"></param>
        /// <param name="summerInfoItem"></param>
        /// <param name="terminalInfoItemCollection"></param>
        public EquipmentCatalogInfo(GetInfoItem getInfoItem, Collection<HdrInfoItem> hdrInfoItemCollection, SummerInfoItem summerInfoItem, Collection<TerminalInfoItem> terminalInfoItemCollection, Collection<TerminalInfoItem> terminalInfoItemCollectionOver64,ServerNodeInfoData svrInfo,NetworkMicInfoData networkMicInfo,FailOverInfoData failOverInfo)
        {
            _catalogName = getInfoItem.CatalogName;
            _dispCatalogName = getInfoItem.DispCatalogName;
            _version = getInfoItem.Version;
            // The lookup uses the resolved catalog name and the info item's Version, so both must
            // be assigned before this call.
            string equipType = EquipmentManager.Instance.GetEquipmentType(_catalogName, _version).GetInfo("Type");
            // These are exact, case-sensitive matches. Any other type string, including an empty
            // one, throws below, and no object is built.
            if ("Recorder" == equipType)
            {
                _equipmentType = EquipmentHardwareType.Recorder;
            }
            else if ("Encoder" == equipType)
            {
                _equipmentType = EquipmentHardwareType.Encoder;
            }
            else if ("Camera" == equipType)
            {
                _equipmentType = EquipmentHardwareType.Camera;
            }
            else if ("Decoder" == equipType)
            {
                _equipmentType = EquipmentHardwareType.Decoder;
            }
            // ASR500対応
            else if ("FMServer" == equipType)
            {
                _equipmentType = EquipmentHardwareType.FMServer;
            }
            else if ("NetworkMic" == equipType)
            {
                _equipmentType = EquipmentHardwareType.NetworkMic;
            }
            else if ("POS" == equipType)
            {
                _equipmentType = EquipmentHardwareType.POS;
            }
            // ASR500対応
            else
            {
                throw new ArgumentException("EquipmentType Error type=" + equipType);
            }
            _macAddress = getInfoItem.MacAddress;
            _timeZone = summerInfoItem.TimeZone;
            _summertimeType = summerInfoItem.SummertimeType;
            _summertimeOnDateTimes = summerInfoItem.GetSummertimeOnDateTimes();
            _summertimeOffDateTimes = summerInfoItem.GetSummertimeOffDateTimes();
            _timeZoneArea = summerInfoItem.TimeZoneArea;
            _terminalRecordingCameras = terminalInfoItemCollection;
            _terminalRecordingCamerasOver64 = terminalInfoItemCollectionOver64;
            _svrInfo = svrInfo;
            _networkMicInfo = networkMicInfo;
            _failOverInfo = failOverInfo;

            _crop4stream = getInfoItem.Crop4stream;
            BaseCatalogName = getInfoItem.BaseCatalogName;

            // Cameras are built in the order of the HDR collection and are capped at MaxChannels
            // entries. With 130 entries, indexes 0 to 127 are built and the last two are dropped.
            for (int i = 0; i < hdrInfoItemCollection.Count; i++)
            {
                if (i >= CatalogInfoHelper.MaxChannels)
                {
                    break;
                }

                var hdrItem = hdrInfoItemCollection[i];
                var channel = hdrItem.Channel;
                // Channels are 1-based here, so channel 1 reads element 0 of the camera time zone
                // list. The list is fetched again on each iteration.
                var timeZone = summerInfoItem.GetCameraTimeZones()[channel - 1];
                CameraCatalogInfo temp;
                // A camera without its own version uses a fixed fallback version string, so
                // CameraCatalogInfo's type lookup never receives a null or empty version.
                if (string.IsNullOrEmpty(hdrItem.Version))
                {
                    temp = new CameraCatalogInfo(hdrItem, "99.YY", timeZone);
                }
                else
                {
                    temp = new CameraCatalogInfo(hdrItem, hdrItem.Version, timeZone);
                }
                // An exception from CameraCatalogInfo, such as an encoder whose channel cannot be
                // derived, stops this whole constructor. One bad entry therefore prevents the
                // device record from being built.
                _cameraCatalogInfos.Add(temp);
            }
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
        /// カタログバージョンを取得します。
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>
        /// 機器タイプを取得します。
        /// </summary>
        public EquipmentHardwareType EquipmentType
        {
            get { return _equipmentType; }
        }

        /// <summary>
        /// ＭＡＣアドレスを取得します。
        /// </summary>
        public string MacAddress
        {
            get { return _macAddress; }
        }

        /// <summary>
        /// 機器のタイムゾーンを取得します。
        /// </summary>
        public int TimeZone
        {
            get { return _timeZone; }
        }

        /// <summary>
        /// サマータイム方式を取得します。
        /// </summary>
        public SummertimeType SummertimeType
        {
            get { return _summertimeType; }
        }

        /// <summary>
        /// サマータイム開始日時列を取得します。
        /// </summary>
        /// <returns></returns>
        public DateTime?[] GetSummertimeOnDateTimes()
        {
            // Returns the stored array itself, so element changes made by one caller are seen by
            // every later caller.
            return _summertimeOnDateTimes;
        }

        /// <summary>
        /// サマータイム終了日時列を取得します。
        /// </summary>
        /// <returns></returns>
        public DateTime?[] GetSummertimeOffDateTimes()
        {
            return _summertimeOffDateTimes;
        }

        /// <summary>
        /// 自機に記録している機器のCHを取得します。
        /// </summary>
        /// <param name="terminalNumber"></param>
        /// <returns></returns>
        public long? GetTerminalRecordingCamera(int terminalNumber)
        {
            // Scans in collection order and returns the channel of the first item whose terminal
            // matches. A match with no channel and no match at all both return null.
            foreach (TerminalInfoItem item in _terminalRecordingCameras)
            {
                if(terminalNumber == item.Terminal)
                {
                    ulong? retVal = item.Channel;
                    // The unsigned channel is converted to long for callers.
                    return retVal.HasValue ? (long)retVal.GetValueOrDefault() : (long?)null;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetTerminalRecordingCamera, but over the second terminal list given to
        /// the constructor.
        /// </summary>
        public long? GetTerminalRecordingCameraOver64(int terminalNumber)
        {
            foreach (TerminalInfoItem item in _terminalRecordingCamerasOver64)
            {
                if (terminalNumber == item.Terminal)
                {
                    ulong? retVal = item.Channel;
                    return retVal.HasValue ? (long)retVal.GetValueOrDefault() : (long?)null;
                }
            }
            return null;
        }

        /// <summary>
        /// 監視・記録素子カタログ情報コレクションを取得します。
        /// </summary>
        public Collection<CameraCatalogInfo> CameraCatalogInfoCollection
        {
            // Returns the live collection, so items a caller adds or removes change what this
            // object reports.
            get { return _cameraCatalogInfos; }
        }

        /// <summary>
        /// サーバーノードCGIの情報を取得します。
        /// </summary>
        public ServerNodeInfoData SvrInfo
        {
            get { return _svrInfo; }
        }

        /// <summary>
        /// netmicCGIの情報を取得します。
        /// </summary>
        public NetworkMicInfoData NetworkMicInfo
        {
            get { return _networkMicInfo; }
        }

        /// <summary>
        /// ネットワークフェイルオーバーCGIの情報を取得します
        /// </summary>
        public FailOverInfoData FailOverInfo
        {
            get { return _failOverInfo; }
        }

        /// <summary>
        /// タイムゾーンの地域名を取得する
        /// </summary>
        public string TimeZoneArea
        {
            get { return _timeZoneArea; }
        }

        /// <summary>
        /// コンピュータ素子のチャンネル並び順を4CHにする設定の真偽値を取得する
        /// </summary>
        public bool Crop4Stream
        {
            get { return _crop4stream; }
        }

        /// <summary>
        /// 派生機種の元になる機種名（Get_Info のもの）を取得します。
        /// </summary>
        public string BaseCatalogName { get; private set; }

        /// <summary>
        /// レコーダーがセキュアモード（BINファイルをHTTPSで取得する）か
        /// </summary>
        public bool IsRecorderSecMode { get; set; }
    }
}
