/*
 * Converts the catalog data read from a device, together with the values typed on the registration
 * screen, into the equipment record and the per-channel camera records to be stored. The builder
 * is chosen by the catalog's hardware type. eqModelToEqCatalogInfo stores the edit mode and the
 * video-target choice in instance fields first, and the builders and SetCameraData read those
 * fields, so they depend on that call order. In update mode a builder starts from the stored
 * record and carries saved per-channel settings over, querying ASDBRemoteObjectManager for more.
 * In entry mode it takes defaults from catalog and capability lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Controls;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AuthenticationType = Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器設定情報クラス
    /// </summary>
    public class EquipmentSettingDataConvert
    {
        #region 定数定義

        /// <summary>
        /// 機種名：その他の場合
        /// </summary>
        private const string CATALOG_NAME_OTHER = "other";
        #endregion

        #region フィールド定義

        /// <summary>機器情報データコンテナ</summary>
        private SortedList<int, CameraModel> _datCameras = new SortedList<int, CameraModel>();
        /// <summary>相互通報モード：処理</summary>
        private EquipmentCatalogSetting.EditType _EditType;
        /// <summary>映像取得対象：処理</summary>
        private int _getTarget;

        #endregion

        #region 定数リスト定義

        /// <summary>HD350/HD350v2/HD316AS/HD309/HD309A定義リスト</summary>
        private ArrayList _hdCatalogName = new ArrayList() { "HD350", "HD350V2", "HD316AS", "HD309", "HD309AS" };

        /// <summary>HD600対象リスト定義</summary>
        private ArrayList _hd600CatalogName = new ArrayList() { "HD600" };

        /// <summary>DG-NW960対象リスト定義</summary>
        private ArrayList _dispCatalogNameNW96x = new ArrayList() { "DG-NW960", "WV-NW960", "WV-NW964" };


        #endregion

        #region パブリックメソッド定義

        /// <summary>
        /// データコンテナに格納された機器情報を、機器情報を機器テーブルへ登録を行う形式へ変換します。
        /// </summary>
        /// <param name="searchParam">機器登録画面入力データ検索クラス</param>
        /// <param name="recorderCatalog">機器情報カタログクラス</param>
        /// <param name="editType">相互通報登録変更モード</param>
        /// <param name="getTarget"> 映像取得対象</param>
        /// <param name="dbEquipmentInfo">編集元の機器情報</param>
        /// <param name="isConnectionCheckOnly">接続確認のみか</param>
        /// <returns>機器登録画面に対する機器情報関連情報</returns>
        public EquipmentSettingDataInfo eqModelToEqCatalogInfo(EquipmentSettingDataModel searchParam,
                                                               EquipmentCatalogInfo recorderCatalog,
                                                               EquipmentCatalogSetting.EditType editType,
                                                               int getTarget,
                                                               EquipmentModel dbEquipmentInfo,
                                                               bool isConnectionCheckOnly)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "EditType = " + this._EditType);

            // The edit mode is kept in a field rather than passed on, because CreateRecoderInfo,
            // CreateCameraInfo, CreateNetWorkMicInfo and CreateEncoderInfo all branch on it. It
            // must be assigned before the switch below, or the builders would see the value left
            // by an earlier call.
            this._EditType = editType;

            // Only SetCameraData reads this value. It becomes a recorder camera's GetTarget when
            // the camera can be registered and the recorder supports its model. Unsupported or
            // unregistrable cameras get AutoInformation instead.
            this._getTarget = getTarget;

            // This empty result is returned as is when the catalog's hardware type matches none of
            // the four cases, for example a decoder, FM server or POS type. Its EquipmentType is
            // still set after the switch.
            EquipmentSettingDataInfo equipmentSettingDataInfo = new EquipmentSettingDataInfo();

            // Each builder gets the same four arguments and returns a complete
            // EquipmentSettingDataInfo that replaces the placeholder above. Every builder leaves
            // the result's equipment, mic maps, PCMOR lists and setting data assigned, empty where
            // the type has none.
            switch (recorderCatalog.EquipmentType)
            {
                // レコーダ
                case EquipmentHardwareType.Recorder:
                    // The recorder builder does the most work: it carries cameras over per
                    // channel, detects model changes on each channel, pairs network mics with
                    // cameras and keeps PCMOR lists per channel.
                    equipmentSettingDataInfo = this.CreateRecoderInfo(
                        searchParam,
                        recorderCatalog,
                        dbEquipmentInfo,
                        isConnectionCheckOnly);

                    break;

                // カメラ
                case EquipmentHardwareType.Camera:
                    // A standalone camera becomes one equipment record whose CameraList holds one
                    // channel per catalog entry, with the crop-mode name handling done in the
                    // builder.
                    equipmentSettingDataInfo = this.CreateCameraInfo(
                        searchParam,
                        recorderCatalog,
                        dbEquipmentInfo,
                        isConnectionCheckOnly);

                    break;

                // エンコーダ
                case EquipmentHardwareType.Encoder:
                    // The encoder builder keeps stored camera names by position and compares
                    // display catalog names to decide which saved settings still apply to each
                    // channel.
                    equipmentSettingDataInfo = this.CreateEncoderInfo(
                        searchParam,
                        recorderCatalog,
                        dbEquipmentInfo,
                        isConnectionCheckOnly);

                    break;

                // ネットワークマイク
                case EquipmentHardwareType.NetworkMic:
                    // The network mic builder copies its first mic item into the result and reads
                    // the stored mic linkage for the edited record.
                    equipmentSettingDataInfo = this.CreateNetWorkMicInfo(
                        searchParam,
                        recorderCatalog,
                        dbEquipmentInfo,
                        isConnectionCheckOnly);

                    break;

            }

            // The cast between the two enums goes by underlying number, so each hardware type maps
            // to the EquipmentSettingType member with the same value.
            equipmentSettingDataInfo.EquipmentType = (EquipmentSettingType)recorderCatalog.EquipmentType;

            return equipmentSettingDataInfo;
        }

        #region カタログ機器情報からレコーダを作成

        /// <summary>
        /// カタログ機器情報からレコーダを作成
        /// </summary>
        /// <param name="searchParam">検索パラメータ</param>
        /// <param name="recorderCatalog">カタログ情報</param>
        /// <param name="dbEquipmentInfo">機器情報:編集元</param>
        /// <param name="isConnectionCheckOnly">接続確認のみか</param>
        /// <returns>レコーダ情報</returns>
        private EquipmentSettingDataInfo CreateRecoderInfo(
            EquipmentSettingDataModel searchParam,
            EquipmentCatalogInfo recorderCatalog,
            EquipmentModel dbEquipmentInfo,
            bool isConnectionCheckOnly)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "EditType = " + this._EditType);

            // Result container. Its IsChangeEquipment and IsChangeImpactCamera flags are raised
            // further down when a stored camera loses its channel or changes model while ASDB
            // still reports aux or preset data or a nonzero ConfirmCameraInfoUsage result for it.
            EquipmentSettingDataInfo settingData = new EquipmentSettingDataInfo();

            ///機器情報格納用
            EquipmentModel recorderInfo = new EquipmentModel();

            //機器情報格納用
            SortedList<int, CameraModel> datCameras = new SortedList<int, CameraModel>();

            //PCMOR配信情報格納用
            SortedList<int, List<PCMORSettingModel>> pcMorInfoList = new SortedList<int, List<PCMORSettingModel>>();

            //マイク機器IDと機器チャンネルの格納用
            SortedList<int, int> dicMicChannelCh = new SortedList<int, int>();

            //チャンネル番号とマイクデータモデルの格納用
            SortedList<int, NetworkMicModel> dicChMicModel = new SortedList<int, NetworkMicModel>();

            //登録済みのマイク機器IDと機器チャンネルの格納用
            SortedList<int, int> dbMicChannelCh = new SortedList<int, int>();

            //登録済みのチャンネル番号とマイクデータモデルの格納用
            SortedList<int, NetworkMicModel> dbChMicModel = new SortedList<int, NetworkMicModel>();

            // In update mode the stored equipment becomes the object being edited. Its cameras are
            // copied into datCameras first because CameraList is cleared further down, and the old
            // per-channel values are still needed to carry settings over and to detect model
            // changes. The saved mic pairings and PCMOR lists are read here as well. In entry mode
            // all these collections stay empty.
            if (this._EditType == EquipmentCatalogSetting.EditType.UpdateType)
            {
                recorderInfo = dbEquipmentInfo;
                foreach (KeyValuePair<int, CameraModel> item in dbEquipmentInfo.CameraList)
                {
                    // Adding key by key keeps the stored channel numbers as keys, so the later
                    // lookups by item.Channel match the channel numbers the catalog reports.
                    datCameras.Add(item.Key, item.Value);
                }
                //マイク情報取得
                this.GetMicInfoDic(dbEquipmentInfo, out dbMicChannelCh, out dbChMicModel);

                //PCMOR情報取得
                pcMorInfoList = this.GetPcMorInfoList(dbEquipmentInfo);
            }

            // Connection settings always come from the screen input, in both entry and update
            // mode, and overwrite what the stored record held.
            recorderInfo.IPAddress = searchParam.IpAddress;
            recorderInfo.HttpPortNo = searchParam.HttpPort;
            recorderInfo.UseHttpFlag = searchParam.ProxyFlag;
            recorderInfo.EquipmentLoginId = searchParam.UserName;
            // A null password leaves the stored login password untouched in update mode, so the
            // screen can omit the password without wiping it. An empty string still overwrites the
            // stored value.
            if (searchParam.Password != null)
            {
                recorderInfo.EquipmentLoginPass = searchParam.Password;
            }
            // An empty or null name from the screen falls back to the catalog's display catalog
            // name.
            recorderInfo.EquipmentName = string.IsNullOrEmpty(searchParam.CameraName) ?
                                         recorderCatalog.DispCatalogName : searchParam.CameraName;
            recorderInfo.FtpPortNo = searchParam.FtpPort;
            recorderInfo.UseFtpFlag = searchParam.InterNetMode;
            // The screen's authentication value is cast to AuthenticationType by its number.
            recorderInfo.Authentication = (AuthenticationType)searchParam.Authentication;
            recorderInfo.SslFlag = searchParam.SslFlag;
            // Recorders always get AutoTracking and FourStreamMode 0 at equipment level. The
            // per-camera values are set separately on each CameraList entry.
            recorderInfo.AutoTracking = 0;
            recorderInfo.FourStreamMode = 0;

            if (recorderInfo.CatalogName == "ASR500")
            {
                recorderInfo.TimeZone = 0;
            }

            // From here on the equipment identity, MAC address, summer-time table, time zone and
            // version are taken from the catalog, overwriting whatever the stored record held.
            recorderInfo.CatalogName = recorderCatalog.CatalogName;
            recorderInfo.DispCatalogName = recorderCatalog.DispCatalogName;
            // A null base catalog name is stored as an empty string. Each builder and each
            // per-camera record below does the same.
            recorderInfo.BaseCatalogName = recorderCatalog.BaseCatalogName ?? string.Empty;
            recorderInfo.EquipmentType = (int)recorderCatalog.EquipmentType;
            recorderInfo.MacAddress = recorderCatalog.MacAddress;
            recorderInfo.TimeZoneType = (int)recorderCatalog.SummertimeType;
            // Both arrays are read at indexes 0 to 9 into the ten numbered SummerOn and SummerOff
            // properties. GetSummertimeOnDateTimes and GetSummertimeOffDateTimes must therefore
            // return at least ten elements, or the indexing throws IndexOutOfRangeException.
            DateTime?[] onTimes = recorderCatalog.GetSummertimeOnDateTimes();
            DateTime?[] offTimes = recorderCatalog.GetSummertimeOffDateTimes();
            recorderInfo.SummerOnDateTime1 = onTimes[0];
            recorderInfo.SummerOnDateTime2 = onTimes[1];
            recorderInfo.SummerOnDateTime3 = onTimes[2];
            recorderInfo.SummerOnDateTime4 = onTimes[3];
            recorderInfo.SummerOnDateTime5 = onTimes[4];
            recorderInfo.SummerOnDateTime6 = onTimes[5];
            recorderInfo.SummerOnDateTime7 = onTimes[6];
            recorderInfo.SummerOnDateTime8 = onTimes[7];
            recorderInfo.SummerOnDateTime9 = onTimes[8];
            recorderInfo.SummerOnDateTime10 = onTimes[9];
            recorderInfo.SummerOffDateTime1 = offTimes[0];
            recorderInfo.SummerOffDateTime2 = offTimes[1];
            recorderInfo.SummerOffDateTime3 = offTimes[2];
            recorderInfo.SummerOffDateTime4 = offTimes[3];
            recorderInfo.SummerOffDateTime5 = offTimes[4];
            recorderInfo.SummerOffDateTime6 = offTimes[5];
            recorderInfo.SummerOffDateTime7 = offTimes[6];
            recorderInfo.SummerOffDateTime8 = offTimes[7];
            recorderInfo.SummerOffDateTime9 = offTimes[8];
            recorderInfo.SummerOffDateTime10 = offTimes[9];
            // SetCameraData later passes this VersionNo with the display catalog name to
            // RecorderSettingManager.IsSupportModel, so it must be assigned before the camera
            // loop.
            recorderInfo.TimeZone = recorderCatalog.TimeZone;
            recorderInfo.VersionNo = recorderCatalog.Version;
            // Terminals 1 to 32 are copied one by one. The terminal number is passed straight to
            // GetTerminalRecordingCamera, and each result is stored in the matching Camera164
            // property.
            recorderInfo.Terminal1Camera164 = recorderCatalog.GetTerminalRecordingCamera(1);
            recorderInfo.Terminal2Camera164 = recorderCatalog.GetTerminalRecordingCamera(2);
            recorderInfo.Terminal3Camera164 = recorderCatalog.GetTerminalRecordingCamera(3);
            recorderInfo.Terminal4Camera164 = recorderCatalog.GetTerminalRecordingCamera(4);
            recorderInfo.Terminal5Camera164 = recorderCatalog.GetTerminalRecordingCamera(5);
            recorderInfo.Terminal6Camera164 = recorderCatalog.GetTerminalRecordingCamera(6);
            recorderInfo.Terminal7Camera164 = recorderCatalog.GetTerminalRecordingCamera(7);
            recorderInfo.Terminal8Camera164 = recorderCatalog.GetTerminalRecordingCamera(8);
            recorderInfo.Terminal9Camera164 = recorderCatalog.GetTerminalRecordingCamera(9);
            recorderInfo.Terminal10Camera164 = recorderCatalog.GetTerminalRecordingCamera(10);
            recorderInfo.Terminal11Camera164 = recorderCatalog.GetTerminalRecordingCamera(11);
            recorderInfo.Terminal12Camera164 = recorderCatalog.GetTerminalRecordingCamera(12);
            recorderInfo.Terminal13Camera164 = recorderCatalog.GetTerminalRecordingCamera(13);
            recorderInfo.Terminal14Camera164 = recorderCatalog.GetTerminalRecordingCamera(14);
            recorderInfo.Terminal15Camera164 = recorderCatalog.GetTerminalRecordingCamera(15);
            recorderInfo.Terminal16Camera164 = recorderCatalog.GetTerminalRecordingCamera(16);
            recorderInfo.Terminal17Camera164 = recorderCatalog.GetTerminalRecordingCamera(17);
            recorderInfo.Terminal18Camera164 = recorderCatalog.GetTerminalRecordingCamera(18);
            recorderInfo.Terminal19Camera164 = recorderCatalog.GetTerminalRecordingCamera(19);
            recorderInfo.Terminal20Camera164 = recorderCatalog.GetTerminalRecordingCamera(20);
            recorderInfo.Terminal21Camera164 = recorderCatalog.GetTerminalRecordingCamera(21);
            recorderInfo.Terminal22Camera164 = recorderCatalog.GetTerminalRecordingCamera(22);
            recorderInfo.Terminal23Camera164 = recorderCatalog.GetTerminalRecordingCamera(23);
            recorderInfo.Terminal24Camera164 = recorderCatalog.GetTerminalRecordingCamera(24);
            recorderInfo.Terminal25Camera164 = recorderCatalog.GetTerminalRecordingCamera(25);
            recorderInfo.Terminal26Camera164 = recorderCatalog.GetTerminalRecordingCamera(26);
            recorderInfo.Terminal27Camera164 = recorderCatalog.GetTerminalRecordingCamera(27);
            recorderInfo.Terminal28Camera164 = recorderCatalog.GetTerminalRecordingCamera(28);
            recorderInfo.Terminal29Camera164 = recorderCatalog.GetTerminalRecordingCamera(29);
            recorderInfo.Terminal30Camera164 = recorderCatalog.GetTerminalRecordingCamera(30);
            recorderInfo.Terminal31Camera164 = recorderCatalog.GetTerminalRecordingCamera(31);
            recorderInfo.Terminal32Camera164 = recorderCatalog.GetTerminalRecordingCamera(32);
            // The same terminal numbers 1 to 32 are read a second time through
            // GetTerminalRecordingCameraOver64, and the results go into the Camera65_128
            // properties.
            recorderInfo.Terminal1Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(1);
            recorderInfo.Terminal2Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(2);
            recorderInfo.Terminal3Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(3);
            recorderInfo.Terminal4Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(4);
            recorderInfo.Terminal5Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(5);
            recorderInfo.Terminal6Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(6);
            recorderInfo.Terminal7Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(7);
            recorderInfo.Terminal8Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(8);
            recorderInfo.Terminal9Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(9);
            recorderInfo.Terminal10Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(10);
            recorderInfo.Terminal11Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(11);
            recorderInfo.Terminal12Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(12);
            recorderInfo.Terminal13Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(13);
            recorderInfo.Terminal14Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(14);
            recorderInfo.Terminal15Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(15);
            recorderInfo.Terminal16Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(16);
            recorderInfo.Terminal17Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(17);
            recorderInfo.Terminal18Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(18);
            recorderInfo.Terminal19Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(19);
            recorderInfo.Terminal20Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(20);
            recorderInfo.Terminal21Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(21);
            recorderInfo.Terminal22Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(22);
            recorderInfo.Terminal23Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(23);
            recorderInfo.Terminal24Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(24);
            recorderInfo.Terminal25Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(25);
            recorderInfo.Terminal26Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(26);
            recorderInfo.Terminal27Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(27);
            recorderInfo.Terminal28Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(28);
            recorderInfo.Terminal29Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(29);
            recorderInfo.Terminal30Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(30);
            recorderInfo.Terminal31Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(31);
            recorderInfo.Terminal32Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(32);

            //　フェイルオーバーモードの設定
            if (recorderCatalog.FailOverInfo == null || recorderCatalog.FailOverInfo.Item == null)
            {
                // A missing FailOverInfo and a missing Item both mean NoFailOver. Only when both
                // exist is the device's reported FailOverStatus stored, as an integer.
                recorderInfo.FailoverMode = (int)FailOverInfoItem.FailOverEnum.NoFailOver;
            }
            else
            {
                recorderInfo.FailoverMode = (int)recorderCatalog.FailOverInfo.Item.FailOverStatus;
            }

            recorderInfo.TimeZoneArea = recorderCatalog.TimeZoneArea;

            //新規登録の場合
            if (this._EditType == EquipmentCatalogSetting.EditType.EntryType)
            {
                // Live resolution presets are only set on first registration, so an updated record
                // keeps its stored values. Catalog names listed in _hd600CatalogName get 1 for the
                // one-screen view and 2 for the four-screen view. Every other recorder gets 0 and
                // 0.
                if (this._hd600CatalogName.Contains(recorderCatalog.CatalogName))
                {
                    recorderInfo.LiveResolutionScreen1 = 1;
                    recorderInfo.LiveResolutionScreen4 = 2;
                }
                else
                {
                    recorderInfo.LiveResolutionScreen1 = 0;
                    recorderInfo.LiveResolutionScreen4 = 0;
                }
            }
            // The list is emptied and rebuilt only from the catalog's camera entries. In update
            // mode it is the stored record's list, which is why its contents were copied into
            // datCameras above. Stored channels that the catalog no longer reports are dropped
            // from the list and are examined separately after the loop.
            recorderInfo.CameraList.Clear();
            // setDataList collects the advanced-setting data fetched from each camera, keyed by
            // channel. It stays empty when only a connection check is requested.
            SortedList<int, Dictionary<string, string>> setDataList = new SortedList<int, Dictionary<string, string>>();
            CameraAdvancedSetting adSet1 = new CameraAdvancedSetting();
            // Each catalog camera entry produces one CameraModel in one of three ways. On entry it
            // gets fresh defaults. In update mode it gets fresh defaults plus change flags when
            // the model on its channel changed, and the stored values when the model did not
            // change.
            foreach (CameraCatalogInfo item in recorderCatalog.CameraCatalogInfoCollection)
            {
                // The branches below replace or fill both objects. An empty PCMOR list is what a
                // new or model-changed camera ends up with.
                CameraModel addCameraInfo = new CameraModel();
                List<PCMORSettingModel> addPCMORInfoList = new List<PCMORSettingModel>();
                //追加時
                if (this._EditType == EquipmentCatalogSetting.EditType.EntryType)
                {
                    APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Add");
                    // SetCameraData builds a new CameraModel with pan-tilt, video target,
                    // compression, resolution, frame rate, four-stream and PCMOR defaults, and the
                    // lines after it add name, port and authentication. Only a title that is
                    // exactly empty falls back to the channel number, so channel 5 becomes "5". A
                    // null title is copied as null.
                    this.SetCameraData(recorderInfo, item, out addCameraInfo);
                    if (item.CameraTitle == string.Empty)
                    { 
                        addCameraInfo.CameraName = Convert.ToString(item.Channel);
                    }
                    else
                    {
                        addCameraInfo.CameraName = item.CameraTitle;
                    }
                    addCameraInfo.HttpPortNo = item.Port;
                    // FtpPortNo is filled with the catalog entry's compress type cast to int, the
                    // same way the other builders fill FtpPortNo with compress type values.
                    addCameraInfo.FtpPortNo = (int)item.CompressType;
                    addCameraInfo.Authentication = item.Authentication;
                }
                else 
                {
                    //同一機種かチェック
                    if (CheckCameraChange(item, datCameras))
                    {
                        //機種変更された機器の場合（アップデートは上書き）
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update New Device");
                        // CheckCameraChange returned true, so the channel is new or its display
                        // catalog name no longer matches the stored one. The camera is then
                        // rebuilt from defaults exactly as on entry, and its CameraId is left as
                        // the new CameraModel holds it.
                        this.SetCameraData(recorderInfo, item, out addCameraInfo);
                        if (item.CameraTitle == string.Empty)
                        {
                            addCameraInfo.CameraName = Convert.ToString(item.Channel);
                        }
                        else
                        {
                            addCameraInfo.CameraName = item.CameraTitle;
                        }
                        addCameraInfo.HttpPortNo = item.Port;
                        addCameraInfo.FtpPortNo = (int)item.CompressType;
                        addCameraInfo.Authentication = item.Authentication;

                        //機種が変更された場合、旋回情報と撮影オプションが消える
                        if (datCameras.ContainsKey(item.Channel))
                        {
                            // The stored camera's dependents are only checked when the channel
                            // existed before. Saved aux or preset data raises IsChangeEquipment,
                            // and a nonzero ConfirmCameraInfoUsage result raises
                            // IsChangeImpactCamera. Both flags are returned to the caller in
                            // settingData.
                            if (ASDBRemoteObjectManager.Instance.ASDB.CheckAuxOrPreset(datCameras[item.Channel].CameraId))
                            {
                                settingData.IsChangeEquipment = true;
                            }

                            if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmCameraInfoUsage(datCameras[item.Channel]) != 0)
                            {
                                settingData.IsChangeImpactCamera = true;
                            }
                        }
                    }
                    else
                    {
                        //同一機種の機器（引継ぎ）
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update Same Device");
                        // This branch is only reached when CheckCameraChange returned false, which
                        // happens only when datCameras contains the channel. Every
                        // datCameras[item.Channel] lookup below therefore finds its key, and the
                        // stored CameraId is kept so the record keeps its identity.
                        addCameraInfo.CameraId = datCameras[item.Channel].CameraId;
                        //カメラ名：取得情報が存在しない場合（空文字列）、機種変更以外はセット済みの値またはデフォルト値
                        if (string.IsNullOrEmpty(datCameras[item.Channel].CameraName))
                        {
                            if (string.IsNullOrEmpty(item.CameraTitle))
                            {
                                addCameraInfo.CameraName = Convert.ToString(item.Channel);
                            }
                            else
                            {
                                addCameraInfo.CameraName = item.CameraTitle;
                            }
                        }
                        else
                        {
                            addCameraInfo.CameraName = datCameras[item.Channel].CameraName;
                            addCameraInfo.CameraNameGetInfo = item.CameraTitle;
                        }
                        // Everything the user may have set for this camera is copied from the
                        // stored record rather than the catalog, including target, compression,
                        // resolution, frame rate, stream, four-stream mode and the PCMOR flag and
                        // learn values.
                        addCameraInfo.PanTiltType = datCameras[item.Channel].PanTiltType;
                        addCameraInfo.GetTarget = datCameras[item.Channel].GetTarget;
                        addCameraInfo.FtpPortNo = datCameras[item.Channel].FtpPortNo;
                        addCameraInfo.ResolutionType = datCameras[item.Channel].ResolutionType;
                        addCameraInfo.FrameRate = datCameras[item.Channel].FrameRate;
                        addCameraInfo.StreamType = datCameras[item.Channel].StreamType;
                        addCameraInfo.VersionNo = datCameras[item.Channel].VersionNo;
                        addCameraInfo.FourStreamMode = datCameras[item.Channel].FourStreamMode;
                        addCameraInfo.PCMOREnableFlag = datCameras[item.Channel].PCMOREnableFlag;

                        // The stored PCMOR list for this channel, read earlier through
                        // GetPcMorInfoList, is reused when present. Otherwise the empty list
                        // created for this entry is kept.
                        if (pcMorInfoList.ContainsKey(item.Channel))
                        {
                            addPCMORInfoList = pcMorInfoList[item.Channel];
                        }
                        addCameraInfo.PCMORInitialLearn = datCameras[item.Channel].PCMORInitialLearn;
                        addCameraInfo.PCMORNormalLearn = datCameras[item.Channel].PCMORNormalLearn;
                        addCameraInfo.InternetModeType = datCameras[item.Channel].InternetModeType;
                        addCameraInfo.AutoTracking = datCameras[item.Channel].AutoTracking;
                        addCameraInfo.Authentication = datCameras[item.Channel].Authentication;
                        addCameraInfo.Ssl = datCameras[item.Channel].Ssl;

                        //SSLが有効の場合はSSLのポート番号を使用する
                        //それ以外は入力したポート番号を使用する
                        if (addCameraInfo.Ssl == 1)
                        {

                            // When Ssl equals 1 the stored port is kept. Any other Ssl value takes
                            // the port reported by the catalog entry.
                            addCameraInfo.HttpPortNo = datCameras[item.Channel].HttpPortNo;
                        }
                        else
                        {
                            addCameraInfo.HttpPortNo = item.Port;

                        }
                    }
                }
                // These identity and connection fields always come from the catalog entry,
                // whichever branch built the camera. A carried-over camera therefore still picks
                // up a changed IP address, compress type or encoder channel.
                addCameraInfo.ChannelId = item.Channel;
                addCameraInfo.CatalogName = item.CatalogName;
                addCameraInfo.DispCatalogName = item.DispCatalogName;
                addCameraInfo.BaseCatalogName = item.BaseCatalogName ?? string.Empty;
                addCameraInfo.IPAddress = item.IPAddress;
                addCameraInfo.CompressType = (int)item.CompressType;
                addCameraInfo.EncChannelId = (int)item.EncoderChannel;
                // The catalog holds the password in encoded form. It is decoded for the model, and
                // a null or empty result becomes "". It is encoded again with
                // SecureStringConverter.Encode before it is passed to GetCameraSetData below.
                string decPass = SecureStringConverter.Decode(item.Password);
                addCameraInfo.CameraLogPass = string.IsNullOrEmpty(decPass) ? "" : decPass;
                addCameraInfo.TimeZone = item.TimeZone;
                // A null or empty user ID from the catalog is stored as "", so later string use
                // does not meet null.
                addCameraInfo.CameraLogId = string.IsNullOrEmpty(item.UserId) ? "" : item.UserId;
                addCameraInfo.AudioBitrate = item.AudioBitrate;
                addCameraInfo.AudionInterval = item.AudioInterval;
                
                // AllocID and the two AI privacy guard fields are copied from the catalog in every
                // branch, so saved values for them are not carried over.
                addCameraInfo.AllocID = item.AllocID;

                addCameraInfo.AIPrivacyGuard = item.AIPrivacyGuard;
                addCameraInfo.AIPrivacyGuardCh = item.AIPrivacyGuardCh;
                int channel = item.Channel;
                // CameraList was cleared before the loop, so a key can only be present if an
                // earlier catalog entry used the same channel. That entry is removed so the Add
                // below does not throw, and the later entry wins.
                if (recorderInfo.CameraList.ContainsKey(channel))
                {
                    recorderInfo.CameraList.Remove(channel);
                }

                // When internet mode is on, the video target is forced to AutoInformation,
                // overriding both defaults and carried-over values.
                if (searchParam.InterNetMode)
                {
                    addCameraInfo.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                }

                recorderInfo.CameraList.Add(channel, addCameraInfo);
                // pcMorInfoList ends with one entry per catalog channel: carried-over lists for
                // unchanged cameras and empty lists for new or changed ones. In update mode,
                // channels found only in the stored record keep their stored list.
                if (!pcMorInfoList.ContainsKey(channel))
                {
                    pcMorInfoList.Add(channel, addPCMORInfoList);
                }
                else
                {
                    pcMorInfoList[channel] = addPCMORInfoList;
                }

                //Mikami設定有無
                if (addCameraInfo.CatalogName != null && addCameraInfo.VersionNo != null
                    && "True".Equals(EquipmentManager.Instance.GetEquipmentType(addCameraInfo.CatalogName,
                    addCameraInfo.VersionNo).GetInfo("SwivelControl")))
                {
                    // 米見対応するか。 CapabilityInfoを利用している場合、3D急速操作機能、全方位急速操作機能が対応している場合のみ。
                    // “True”未満の場合は、対応していない機器か、機種名から判定
                    if ("False".Equals(EquipmentManager.Instance.GetEquipmentType(addCameraInfo.CatalogName,
                        addCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        || CapabilityInfoCommon.CheckMikamiFunction(addCameraInfo.DispCatalogName, addCameraInfo.VersionNo))
                    {
                        // 登録済みの設定値を引き継ぐ（未設定の場合は対応）
                        addCameraInfo.Mikami = (!datCameras.ContainsKey(item.Channel) || datCameras[item.Channel].Mikami == 0) ?
                            (int)AdvancedSettingData.MikamiFunction.Compatible : datCameras[item.Channel].Mikami;
                    }
                    else
                    {
                        // Mikami is decided in steps. The camera's equipment type must report
                        // SwivelControl "True". Then either CapabilityInfo is "False" or
                        // CheckMikamiFunction must accept the display name and version. Only then
                        // is a stored nonzero value kept, while a stored 0 or a new channel
                        // becomes Compatible. A CapabilityInfo other than "False" when
                        // CheckMikamiFunction fails ends here as NoFunction.
                        addCameraInfo.Mikami = (int)AdvancedSettingData.MikamiFunction.NoFunction;
                    }
                }
                else
                {
                    // A null catalog name or version, or a SwivelControl value other than "True",
                    // also gives NoFunction. The && short-circuit means GetEquipmentType is not
                    // called when either key is null.
                    addCameraInfo.Mikami = (int)AdvancedSettingData.MikamiFunction.NoFunction;
                }

                // Device setting data is only fetched for a full save. During a connection check
                // nothing is added, so setDataList stays empty. The call uses the camera's own IP,
                // port, login and SSL state but the proxy flag from the screen.
                if (isConnectionCheckOnly == false)
                {
                    Dictionary<string, string> setData = adSet1.GetCameraSetData(
                        addCameraInfo.IPAddress,
                        addCameraInfo.HttpPortNo,
                        addCameraInfo.CameraLogId,
                        SecureStringConverter.Encode(addCameraInfo.CameraLogPass),
                        searchParam.ProxyFlag,
                        addCameraInfo.Ssl == 1,
                        addCameraInfo.Authentication);

                    setDataList.Add(channel, setData);
                }
            }

            // Each stored channel with no catalog entry is checked the same way as a model change:
            // aux or preset data sets IsChangeEquipment, and a nonzero usage result sets
            // IsChangeImpactCamera. In entry mode datCameras is empty and this loop does nothing.
            foreach (int i in datCameras.Keys)
            {
                // The Where, Select and Count chain is zero exactly when no catalog camera reports
                // channel i.
                if (recorderCatalog.CameraCatalogInfoCollection.Where(data => data.Channel == i).Select(data => data.Channel).Count() == 0)
                {
                    if (ASDBRemoteObjectManager.Instance.ASDB.CheckAuxOrPreset(datCameras[i].CameraId))
                    {
                        settingData.IsChangeEquipment = true;
                    }
                    //撮影オプションが設定された機器が変更される場合
                    if (ASDBRemoteObjectManager.Instance.ASDB.ConfirmCameraInfoUsage(datCameras[i]) != 0)
                    {
                        settingData.IsChangeImpactCamera = true;
                    }
                }
            }
            

            // NWマイク連携設定情報をtmp_equipment_settingに設定
            foreach (KeyValuePair<int, CameraModel> recorderItem in recorderInfo.CameraList)
            {
                // カメラ
                if (recorderItem.Value.CompressType == (int)CompressType.NetworkMic)
                {
                    // ネットワークマイク
                    if (recorderCatalog.NetworkMicInfo.Items != null)
                    {
                        // For a camera entry that is itself a network mic, the catalog's mic items
                        // are scanned for the one whose Ch equals this channel. The first match
                        // ends the scan through one of the breaks below, whether or not a pairing
                        // is recorded.
                        foreach (NetworkMicInfoItem micItem in recorderCatalog.NetworkMicInfo.Items)
                        {
                            // マイクのチャンネル番号とNW連携しているカメラの番号が等しい場合
                            if (recorderItem.Value.ChannelId == micItem.Ch)
                            {
                                // マイクがNWカメラと連携
                                if ((micItem.LinkageCh == 0) || dicChMicModel.ContainsKey(micItem.LinkageCh)
                                    || dicMicChannelCh.ContainsKey(recorderItem.Value.ChannelId))
                                {
                                    // No pairing is made when the mic has LinkageCh 0, when
                                    // another mic already claimed the target camera channel, or
                                    // when this mic already has a pairing. One camera takes at
                                    // most one mic and one mic at most one camera.
                                    break;
                                }

                                // The linked channel must exist in the rebuilt CameraList. It must
                                // also pass CheckLinkageCatalogName, which matches the camera's
                                // display catalog name against the AllDirectionCameras entries of
                                // the mic's equipment type.
                                CameraModel cameraInfo = null;
                                recorderInfo.CameraList.TryGetValue(micItem.LinkageCh, out cameraInfo);
                                if (cameraInfo == null || !CheckLinkageCatalogName(cameraInfo.DispCatalogName, recorderItem.Value.CatalogName, recorderItem.Value.VersionNo))
                                {
                                    break;
                                }

                                // dicMicChannelCh maps a mic channel to its camera channel, and
                                // dicChMicModel maps the camera channel to the mic model. A mic on
                                // channel 3 linked to camera channel 1 gives the entries 3→1 and
                                // 1→model.
                                dicMicChannelCh.Add(recorderItem.Value.ChannelId, micItem.LinkageCh);
                                NetworkMicModel networkMicModel = new NetworkMicModel();

                                // DBに保存されているAVタイミング補正機能を引き継ぐ。
                                networkMicModel.AVTimingRevision = true; // AVタイミング補正機能の初期値はtrue
                                // The IDs and the AV timing flag are carried from the database
                                // only when the stored pairing links the same mic channel to the
                                // same camera channel. Otherwise NetworkMicId and LinkageCameraId
                                // are left as the new model holds them, and AVTimingRevision stays
                                // true.
                                if (dbMicChannelCh.ContainsKey(recorderItem.Value.ChannelId) &&
                                    dbChMicModel.ContainsKey(micItem.LinkageCh) &&
                                    (dbMicChannelCh[recorderItem.Value.ChannelId] == micItem.LinkageCh))
                                {
                                    networkMicModel.NetworkMicId = dbChMicModel[micItem.LinkageCh].NetworkMicId;
                                    networkMicModel.LinkageCameraId = dbChMicModel[micItem.LinkageCh].LinkageCameraId;
                                    networkMicModel.AVTimingRevision = dbChMicModel[micItem.LinkageCh].AVTimingRevision;
                                }
                                dicChMicModel.Add(micItem.LinkageCh, networkMicModel);

                                break;
                            }
                        }
                    }

                    // ネットワークマイクと連携していない場合
                    if (!dicMicChannelCh.ContainsKey(recorderItem.Value.ChannelId))
                    {
                        // ネットワークマイク未連携
                        recorderItem.Value.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                    }
                }
            }

            // ネットワークマイク連携されているカメラのPTZ機能を無効にし、マイク本体のPTZ機能を有効にする。
            foreach (KeyValuePair<int, CameraModel> item in recorderInfo.CameraList)
            {
                // ネットワークマイク連携されているカメラのPTZ機能を無効に設定する。
                if (dicMicChannelCh.ContainsValue(item.Value.ChannelId))
                {
                    // A camera that a mic links to gets PanTiltType LinkedNetworkMic and GetTarget
                    // AutoInformation. ContainsValue scans all pairings, which form a small list.
                    item.Value.PanTiltType = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.PTType.LinkedNetworkMic;
                    item.Value.GetTarget = (int)VideoGetTarget.AutoInformation;
                }
                else 
                {
                    // NWマイクへ変更した場合、残っているPTZのタイプが201（ネットワークマイク接続カメラ（パンチルトなし））になる場合
                    if (dbMicChannelCh.ContainsValue(item.Value.ChannelId) && item.Value.PanTiltType == (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.PTType.LinkedNetworkMic)
                    {
                        // A camera that was paired in the database, is no longer paired, and still
                        // carries LinkedNetworkMic is returned to Compatible. This way it does not
                        // keep the mic-linked pan-tilt type after the mic link is gone.
                        item.Value.PanTiltType = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.PTType.Compatible;
                    }
                }
            }

            // The result holds the rebuilt equipment, both pairing maps, the PCMOR lists and the
            // per-channel setting data.
            settingData.RecorderInfo = recorderInfo;
            settingData.DicChMicModel = dicChMicModel;
            settingData.DicMicChannelCh = dicMicChannelCh;
            settingData.PcMORInfoList = pcMorInfoList;
            settingData.SetDataList = setDataList;

            return settingData;
        }
        #endregion

        #region カタログ機器情報からカメラを作成

        /// <summary>
        /// カタログ機器情報からカメラを作成
        /// </summary>
        /// <param name="searchParam">検索パラメータ</param>
        /// <param name="recorderCatalog">カタログ情報</param>
        /// <param name="dbEquipmentInfo">機器情報:編集元</param>
        /// <param name="isConnectionCheckOnly">接続確認のみか</param>
        /// <returns>カメラ情報</returns>
        private EquipmentSettingDataInfo CreateCameraInfo(
            EquipmentSettingDataModel searchParam,
            EquipmentCatalogInfo recorderCatalog,
            EquipmentModel dbEquipmentInfo,
            bool isConnectionCheckOnly)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "EditType = " + this._EditType);

            // Result for a standalone camera: the device itself is the equipment, and each catalog
            // camera entry becomes one channel in CameraList.
            EquipmentSettingDataInfo settingData = new EquipmentSettingDataInfo();

            //レコーダ情報を新規登録する場合、レコーダを作る際にカメラ情報も作っておく
            EquipmentModel recorderInfo = new EquipmentModel();

            //機器情報格納用
            SortedList<int, CameraModel> datEquipments = new SortedList<int, CameraModel>();

            // Update mode edits the stored record. Its cameras are copied into datEquipments
            // before CameraList is cleared, so stored per-channel values can be carried over by
            // channel number.
            if (this._EditType == EquipmentCatalogSetting.EditType.UpdateType)
            {
                recorderInfo = dbEquipmentInfo;
                foreach (KeyValuePair<int, CameraModel> item in dbEquipmentInfo.CameraList)
                {
                    datEquipments.Add(item.Key, item.Value);
                }
            }

            // The connection settings entered on the screen are set on the equipment here and
            // copied to every channel in the loop below.
            recorderInfo.IPAddress = searchParam.IpAddress;
            recorderInfo.HttpPortNo = searchParam.HttpPort;
            recorderInfo.UseHttpFlag = searchParam.ProxyFlag;
            recorderInfo.EquipmentLoginId = searchParam.UserName;
            if (searchParam.Password != null)
            {
                recorderInfo.EquipmentLoginPass = searchParam.Password;
            }
            // A camera's equipment name is always "--". The per-channel CameraName and
            // FourStreamChName values hold the names.
            recorderInfo.EquipmentName = "--";
            // This value from the screen is provisional. The loop below recomputes UseFtpFlag for
            // every channel from the InternetModeType1 entry, so this value stands only when the
            // catalog has no camera entries.
            recorderInfo.UseFtpFlag = searchParam.InterNetMode;
            recorderInfo.Authentication = (AuthenticationType)searchParam.Authentication;
            recorderInfo.SslFlag = searchParam.SslFlag;
            recorderInfo.CatalogName = recorderCatalog.CatalogName;
            recorderInfo.DispCatalogName = recorderCatalog.DispCatalogName;
            recorderInfo.BaseCatalogName = recorderCatalog.BaseCatalogName ?? string.Empty;
            recorderInfo.EquipmentType = (int)recorderCatalog.EquipmentType;
            recorderInfo.MacAddress = recorderCatalog.MacAddress;
            recorderInfo.TimeZoneType = (int)recorderCatalog.SummertimeType;
            DateTime?[] onTimes = recorderCatalog.GetSummertimeOnDateTimes();
            DateTime?[] offTimes = recorderCatalog.GetSummertimeOffDateTimes();
            recorderInfo.SummerOnDateTime1 = onTimes[0];
            recorderInfo.SummerOnDateTime2 = onTimes[1];
            recorderInfo.SummerOnDateTime3 = onTimes[2];
            recorderInfo.SummerOnDateTime4 = onTimes[3];
            recorderInfo.SummerOnDateTime5 = onTimes[4];
            recorderInfo.SummerOnDateTime6 = onTimes[5];
            recorderInfo.SummerOnDateTime7 = onTimes[6];
            recorderInfo.SummerOnDateTime8 = onTimes[7];
            recorderInfo.SummerOnDateTime9 = onTimes[8];
            recorderInfo.SummerOnDateTime10 = onTimes[9];
            recorderInfo.SummerOffDateTime1 = offTimes[0];
            recorderInfo.SummerOffDateTime2 = offTimes[1];
            recorderInfo.SummerOffDateTime3 = offTimes[2];
            recorderInfo.SummerOffDateTime4 = offTimes[3];
            recorderInfo.SummerOffDateTime5 = offTimes[4];
            recorderInfo.SummerOffDateTime6 = offTimes[5];
            recorderInfo.SummerOffDateTime7 = offTimes[6];
            recorderInfo.SummerOffDateTime8 = offTimes[7];
            recorderInfo.SummerOffDateTime9 = offTimes[8];
            recorderInfo.SummerOffDateTime10 = offTimes[9];
            recorderInfo.TimeZone = recorderCatalog.TimeZone;
            recorderInfo.VersionNo = recorderCatalog.Version;
            recorderInfo.Terminal1Camera164 = recorderCatalog.GetTerminalRecordingCamera(1);
            recorderInfo.Terminal2Camera164 = recorderCatalog.GetTerminalRecordingCamera(2);
            recorderInfo.Terminal3Camera164 = recorderCatalog.GetTerminalRecordingCamera(3);
            recorderInfo.Terminal4Camera164 = recorderCatalog.GetTerminalRecordingCamera(4);
            recorderInfo.Terminal5Camera164 = recorderCatalog.GetTerminalRecordingCamera(5);
            recorderInfo.Terminal6Camera164 = recorderCatalog.GetTerminalRecordingCamera(6);
            recorderInfo.Terminal7Camera164 = recorderCatalog.GetTerminalRecordingCamera(7);
            recorderInfo.Terminal8Camera164 = recorderCatalog.GetTerminalRecordingCamera(8);
            recorderInfo.Terminal9Camera164 = recorderCatalog.GetTerminalRecordingCamera(9);
            recorderInfo.Terminal10Camera164 = recorderCatalog.GetTerminalRecordingCamera(10);
            recorderInfo.Terminal11Camera164 = recorderCatalog.GetTerminalRecordingCamera(11);
            recorderInfo.Terminal12Camera164 = recorderCatalog.GetTerminalRecordingCamera(12);
            recorderInfo.Terminal13Camera164 = recorderCatalog.GetTerminalRecordingCamera(13);
            recorderInfo.Terminal14Camera164 = recorderCatalog.GetTerminalRecordingCamera(14);
            recorderInfo.Terminal15Camera164 = recorderCatalog.GetTerminalRecordingCamera(15);
            recorderInfo.Terminal16Camera164 = recorderCatalog.GetTerminalRecordingCamera(16);
            recorderInfo.Terminal17Camera164 = recorderCatalog.GetTerminalRecordingCamera(17);
            recorderInfo.Terminal18Camera164 = recorderCatalog.GetTerminalRecordingCamera(18);
            recorderInfo.Terminal19Camera164 = recorderCatalog.GetTerminalRecordingCamera(19);
            recorderInfo.Terminal20Camera164 = recorderCatalog.GetTerminalRecordingCamera(20);
            recorderInfo.Terminal21Camera164 = recorderCatalog.GetTerminalRecordingCamera(21);
            recorderInfo.Terminal22Camera164 = recorderCatalog.GetTerminalRecordingCamera(22);
            recorderInfo.Terminal23Camera164 = recorderCatalog.GetTerminalRecordingCamera(23);
            recorderInfo.Terminal24Camera164 = recorderCatalog.GetTerminalRecordingCamera(24);
            recorderInfo.Terminal25Camera164 = recorderCatalog.GetTerminalRecordingCamera(25);
            recorderInfo.Terminal26Camera164 = recorderCatalog.GetTerminalRecordingCamera(26);
            recorderInfo.Terminal27Camera164 = recorderCatalog.GetTerminalRecordingCamera(27);
            recorderInfo.Terminal28Camera164 = recorderCatalog.GetTerminalRecordingCamera(28);
            recorderInfo.Terminal29Camera164 = recorderCatalog.GetTerminalRecordingCamera(29);
            recorderInfo.Terminal30Camera164 = recorderCatalog.GetTerminalRecordingCamera(30);
            recorderInfo.Terminal31Camera164 = recorderCatalog.GetTerminalRecordingCamera(31);
            recorderInfo.Terminal32Camera164 = recorderCatalog.GetTerminalRecordingCamera(32);
            recorderInfo.Terminal1Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(1);
            recorderInfo.Terminal2Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(2);
            recorderInfo.Terminal3Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(3);
            recorderInfo.Terminal4Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(4);
            recorderInfo.Terminal5Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(5);
            recorderInfo.Terminal6Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(6);
            recorderInfo.Terminal7Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(7);
            recorderInfo.Terminal8Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(8);
            recorderInfo.Terminal9Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(9);
            recorderInfo.Terminal10Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(10);
            recorderInfo.Terminal11Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(11);
            recorderInfo.Terminal12Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(12);
            recorderInfo.Terminal13Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(13);
            recorderInfo.Terminal14Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(14);
            recorderInfo.Terminal15Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(15);
            recorderInfo.Terminal16Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(16);
            recorderInfo.Terminal17Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(17);
            recorderInfo.Terminal18Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(18);
            recorderInfo.Terminal19Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(19);
            recorderInfo.Terminal20Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(20);
            recorderInfo.Terminal21Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(21);
            recorderInfo.Terminal22Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(22);
            recorderInfo.Terminal23Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(23);
            recorderInfo.Terminal24Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(24);
            recorderInfo.Terminal25Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(25);
            recorderInfo.Terminal26Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(26);
            recorderInfo.Terminal27Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(27);
            recorderInfo.Terminal28Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(28);
            recorderInfo.Terminal29Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(29);
            recorderInfo.Terminal30Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(30);
            recorderInfo.Terminal31Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(31);
            recorderInfo.Terminal32Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(32);

            // cameraSettingLinkFlag records a switch between the two crop modes. When it is set,
            // the two per-channel name sets are swapped below.
            bool cameraSettingLinkFlag = false;

            // A CapabilityInfo of "True" marks types whose features are read through
            // CapabilityInfoCommon. The fisheye and cropping checks need it, while the AI
            // multi-sensor check applies regardless of it.
            string equipmentCapabilityInfo = EquipmentManager.Instance.GetEquipmentType(recorderInfo.CatalogName, recorderInfo.VersionNo).GetInfo("CapabilityInfo");

            if ((equipmentCapabilityInfo == "True" && 
                CapabilityInfoCommon.CheckFishEyeFunction(recorderInfo.DispCatalogName, recorderInfo.VersionNo)) ||
                (equipmentCapabilityInfo == "True" &&
                CapabilityInfoCommon.CheckCroppingModeFunction(recorderInfo.DispCatalogName, recorderInfo.VersionNo)) ||
                MultiSensorCameraCommon.IsAiMultiSensorCamera(recorderInfo.DispCatalogName))
            {
                // Crop4Stream true selects Crop4stream1ch, and false selects Crop4stream4ch. The
                // flag is raised only if the stored mode was a different non-No mode. A stored
                // Crop4stream4ch with Crop4Stream true sets the flag and switches to 1ch, while a
                // stored No only switches.
                if (recorderCatalog.Crop4Stream == true)
                {
                    if ((recorderInfo.FourStreamMode != (int)CompressMode.No) && recorderInfo.FourStreamMode != (int)CompressMode.Crop4stream1ch)
                    {
                        cameraSettingLinkFlag = true;
                    }
                    recorderInfo.FourStreamMode = (int)AdvancedSettingData.CompressMode.Crop4stream1ch;
                }
                else
                {
                    if ((recorderInfo.FourStreamMode != (int)CompressMode.No) && (recorderInfo.FourStreamMode != (int)CompressMode.Crop4stream4ch))
                    {
                        cameraSettingLinkFlag = true;
                    }
                    recorderInfo.FourStreamMode = (int)AdvancedSettingData.CompressMode.Crop4stream4ch;
                }
            }
            else if (recorderCatalog.CatalogName == ModelDefine.IND_CAMERA_4K2K)
            {
                // A catalog name equal to IND_CAMERA_4K2K that did not qualify above always uses
                // Crop4stream4ch, and one equal to IND_MULTISENSOR_CAMERA always uses
                // Crop4stream1ch, with the same flag rule. Any other camera keeps its current
                // FourStreamMode.
                if ((recorderInfo.FourStreamMode != (int)CompressMode.No) && recorderInfo.FourStreamMode != (int)CompressMode.Crop4stream4ch)
                {
                    cameraSettingLinkFlag = true;
                }
                recorderInfo.FourStreamMode = (int)AdvancedSettingData.CompressMode.Crop4stream4ch;
            }
            else if (recorderCatalog.CatalogName == ModelDefine.IND_MULTISENSOR_CAMERA)
            {
                if ((recorderInfo.FourStreamMode != (int)CompressMode.No) && recorderInfo.FourStreamMode != (int)CompressMode.Crop4stream1ch)
                {
                    cameraSettingLinkFlag = true;
                }
                recorderInfo.FourStreamMode = (int)AdvancedSettingData.CompressMode.Crop4stream1ch;
            }
            // Both name maps are built from the stored cameras before CameraList is cleared in the
            // next step. In entry mode the list is empty, both maps stay empty, and all names come
            // from the catalog.
            Dictionary<int, string> chCameraName1 = new Dictionary<int, string>();
            foreach (KeyValuePair<int, CameraModel> recorderItem in recorderInfo.CameraList)
            {
                chCameraName1.Add(recorderItem.Key, recorderItem.Value.CameraName);
            }
            Dictionary<int, string> chCameraName2 = new Dictionary<int, string>();
            foreach (KeyValuePair<int, CameraModel> recorderItem in recorderInfo.CameraList)
            {
                chCameraName2.Add(recorderItem.Key, recorderItem.Value.FourStreamChName);
            }
            // When the crop mode switched, CameraName and FourStreamChName trade places on each
            // channel. For example, a stored CameraName "Front" and FourStreamChName "F1" on
            // channel 1 become CameraName "F1" and FourStreamChName "Front".
            if (cameraSettingLinkFlag)
            {
                var temp = chCameraName1;
                chCameraName1 = chCameraName2;
                chCameraName2 = temp;
            }

            // From here CameraList holds only what the catalog reports. Stored channels missing
            // from the catalog are dropped.
            recorderInfo.CameraList.Clear();
            SortedList<int, Dictionary<string, string>> setDataList = new SortedList<int, Dictionary<string, string>>();
            CameraAdvancedSetting adSet1 = new CameraAdvancedSetting();
            // One dictionary is fetched from the device, and the same instance is stored under
            // every channel in setDataList. During a connection check it stays an empty
            // dictionary, so setDataList still gets one entry per channel, unlike in the recorder
            // path.
            Dictionary<string, string> setData = new Dictionary<string, string>();

            // The device is queried with the equipment-level IP, port and login, and
            // EquipmentLoginPass is passed through SecureStringConverter.Encode first.
            if (isConnectionCheckOnly == false)
            {
                // 引継ぎするデータがない場合にはデフォルト値を生成する
                setData = adSet1.GetCameraSetData(recorderInfo.IPAddress,
                                                  recorderInfo.HttpPortNo,
                                                  recorderInfo.EquipmentLoginId,
                                                  SecureStringConverter.Encode(recorderInfo.EquipmentLoginPass),
                                                  searchParam.ProxyFlag,
                                                  searchParam.SslFlag,
                                                  (AuthenticationType)searchParam.Authentication);
            }

            foreach (CameraCatalogInfo recorderItem in recorderCatalog.CameraCatalogInfoCollection)
            {
                CameraModel addEquipmentCameraInfo = new CameraModel();

                //追加時
                if (this._EditType == EquipmentCatalogSetting.EditType.EntryType)
                {
                    APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Add");
                    // A new camera channel gets its defaults from
                    // CreateCameraInformationForBaseAdd, which also sets GetTarget to
                    // AutoInformation and IsSavedDB to false.
                    this.CreateCameraInformationForBaseAdd(recorderCatalog, recorderInfo, ref addEquipmentCameraInfo);
                }
                else
                {
                    //登録済みのチャンネルかチェック
                    if (!datEquipments.ContainsKey(recorderItem.Channel))
                    {
                        //未登録のチャンネルの場合
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update New Device");
                        // A channel missing from the stored record is treated like a new one and
                        // marked IsSavedDB false, since it has no database row yet.
                        this.CreateCameraInformationForBaseAdd(recorderCatalog, recorderInfo, ref addEquipmentCameraInfo);
                        addEquipmentCameraInfo.IsSavedDB = false;
                    }
                    else
                    {
                        //登録済みの設定を引き継ぐ
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update Same Device");
                        // A stored channel keeps its pan-tilt, target, compression, resolution,
                        // frame rate, stream, camera ID and auto-tracking values and is marked
                        // IsSavedDB true. Unlike the recorder path, no model-change checks are
                        // made here.
                        addEquipmentCameraInfo.IsSavedDB = true;
                        addEquipmentCameraInfo.PanTiltType = datEquipments[recorderItem.Channel].PanTiltType;
                        addEquipmentCameraInfo.GetTarget = datEquipments[recorderItem.Channel].GetTarget;
                        addEquipmentCameraInfo.CompressType = datEquipments[recorderItem.Channel].CompressType;
                        addEquipmentCameraInfo.ResolutionType = datEquipments[recorderItem.Channel].ResolutionType;
                        addEquipmentCameraInfo.FrameRate = datEquipments[recorderItem.Channel].FrameRate;
                        addEquipmentCameraInfo.StreamType = datEquipments[recorderItem.Channel].StreamType;
                        addEquipmentCameraInfo.CameraId = datEquipments[recorderItem.Channel].CameraId;
                        addEquipmentCameraInfo.AutoTracking = datEquipments[recorderItem.Channel].AutoTracking;
                    }
                }

                // Every channel of the camera shares the equipment-level FourStreamMode chosen
                // above.
                addEquipmentCameraInfo.FourStreamMode = recorderInfo.FourStreamMode;
                addEquipmentCameraInfo.ChannelId = recorderItem.Channel;

                // A stored name, swapped when the crop mode switched, is reused. Without one, the
                // catalog title goes into CameraName, or into FourStreamChName under
                // Crop4stream1ch, where the two name slots trade roles.
                if (chCameraName1.ContainsKey(addEquipmentCameraInfo.ChannelId))
                {
                    addEquipmentCameraInfo.CameraName = chCameraName1[addEquipmentCameraInfo.ChannelId];
                }
                else
                {
                    if (addEquipmentCameraInfo.FourStreamMode == (int)AdvancedSettingData.CompressMode.Crop4stream1ch)
                    {
                        addEquipmentCameraInfo.FourStreamChName = recorderItem.CameraTitle;
                    }
                    else
                    {
                        addEquipmentCameraInfo.CameraName = recorderItem.CameraTitle;
                    }
                }

                // The second name is only filled while a crop mode is active. Without a stored
                // one, the encoder channel number becomes the name: encoder channel 2 gives "2",
                // stored in CameraName under Crop4stream1ch and in FourStreamChName otherwise.
                if (recorderInfo.FourStreamMode != (int)CompressMode.No)
                {
                    if (chCameraName2.ContainsKey(addEquipmentCameraInfo.ChannelId))
                    {
                        addEquipmentCameraInfo.FourStreamChName = chCameraName2[addEquipmentCameraInfo.ChannelId];
                    }
                    else
                    {
                        if (addEquipmentCameraInfo.FourStreamMode == (int)AdvancedSettingData.CompressMode.Crop4stream1ch)
                        {
                            addEquipmentCameraInfo.CameraName = recorderItem.EncoderChannel.ToString();
                        }
                        else
                        {

                            addEquipmentCameraInfo.FourStreamChName = recorderItem.EncoderChannel.ToString();
                        }
                    }
                }
                
                // All channels share the IP, port, login, authentication and SSL flag from the
                // screen, since the camera is reached at one address. The password from the screen
                // is used as given, without decoding.
                addEquipmentCameraInfo.IPAddress = searchParam.IpAddress;
                addEquipmentCameraInfo.CatalogName = recorderItem.CatalogName;
                addEquipmentCameraInfo.DispCatalogName = recorderItem.DispCatalogName;
                addEquipmentCameraInfo.BaseCatalogName = recorderItem.BaseCatalogName ?? string.Empty;
                string decPass = searchParam.Password;
                addEquipmentCameraInfo.CameraLogPass = string.IsNullOrEmpty(decPass) ? "" : decPass;
                addEquipmentCameraInfo.HttpPortNo = searchParam.HttpPort;
                addEquipmentCameraInfo.TimeZone = recorderItem.TimeZone;
                addEquipmentCameraInfo.CameraLogId = string.IsNullOrEmpty(searchParam.UserName) ? "" : searchParam.UserName;
                // VersionNo comes from the equipment, not the catalog entry. The Mikami lookup
                // below pairs this version with the entry's catalog name.
                addEquipmentCameraInfo.VersionNo = recorderInfo.VersionNo;
                addEquipmentCameraInfo.EncChannelId = (int)recorderItem.EncoderChannel;
                addEquipmentCameraInfo.Authentication = (AuthenticationType)searchParam.Authentication;
                addEquipmentCameraInfo.Ssl = searchParam.SslFlag ? 1 : 0;

                addEquipmentCameraInfo.AIPrivacyGuard = recorderItem.AIPrivacyGuard;
                addEquipmentCameraInfo.AIPrivacyGuardCh = recorderItem.AIPrivacyGuardCh;

                //インターネットモードの選択肢
                if (recorderInfo.CatalogName != null && recorderInfo.VersionNo != null)
                {

                    // Any GetInfo result other than "0", null included, lets the screen's internet
                    // mode through. A "0" result, or a missing catalog name or version, forces
                    // UseFtpFlag to false. Every pass uses the same inputs, so each gives the same
                    // result.
                    if (EquipmentManager.Instance.GetEquipmentType(recorderInfo.CatalogName,
                            recorderInfo.VersionNo).GetInfo("InternetModeType1") != "0")
                    {
                        recorderInfo.UseFtpFlag = searchParam.InterNetMode;
                    }
                    else
                    {
                        recorderInfo.UseFtpFlag = false;
                    }
                }
                else
                {
                    recorderInfo.UseFtpFlag = false;
                }

                //Mikami設定有無
                if (recorderInfo.CatalogName != null && recorderInfo.VersionNo != null
                    && "True".Equals(EquipmentManager.Instance.GetEquipmentType(addEquipmentCameraInfo.CatalogName,
                    addEquipmentCameraInfo.VersionNo).GetInfo("SwivelControl")))
                {
                    // 米見対応するか。 CapabilityInfoを利用している場合、3D急速操作機能が対応している場合のみ。
                    // “True”未満の場合は、対応していない機器か、機種名から判定
                    if ("False".Equals(EquipmentManager.Instance.GetEquipmentType(addEquipmentCameraInfo.CatalogName,
                        addEquipmentCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        || CapabilityInfoCommon.CheckMikamiFunction(recorderInfo.DispCatalogName, recorderInfo.VersionNo))
                    {
                        // 登録済みの設定値を引き継ぐ（未設定の場合は対応）
                        addEquipmentCameraInfo.Mikami = (!datEquipments.ContainsKey(recorderItem.Channel) || datEquipments[recorderItem.Channel].Mikami == 0) ?
                            (int)AdvancedSettingData.MikamiFunction.Compatible : datEquipments[recorderItem.Channel].Mikami;
                    }
                    else
                    {
                        // Same Mikami rule as in the recorder path, except that
                        // CheckMikamiFunction is asked about the equipment's display name and
                        // version rather than the entry's.
                        addEquipmentCameraInfo.Mikami = (int)AdvancedSettingData.MikamiFunction.NoFunction;
                    }
                }
                else
                {
                    // NoFunction also applies when the equipment's catalog name or version is
                    // null, or when SwivelControl is not "True".
                    addEquipmentCameraInfo.Mikami = (int)AdvancedSettingData.MikamiFunction.NoFunction;
                }

                int channel = recorderItem.Channel;
                // CameraList was cleared and nothing is removed before this Add, so each catalog
                // entry must report a distinct channel.
                recorderInfo.CameraList.Add(channel, addEquipmentCameraInfo);

                //設定データを保存する
                setDataList.Add(channel, setData);
            }

            // A camera has no PCMOR lists or mic pairings here, so empty collections are returned
            // in those slots.
            SortedList<int, List<PCMORSettingModel>> pcMorInfoList = new SortedList<int, List<PCMORSettingModel>>();
            SortedList<int, int> dicMicChannelCh = new SortedList<int, int>();
            SortedList<int, NetworkMicModel> dicChMicModel = new SortedList<int, NetworkMicModel>();

            settingData.RecorderInfo = recorderInfo;
            settingData.DicChMicModel = dicChMicModel;
            settingData.DicMicChannelCh = dicMicChannelCh;
            settingData.PcMORInfoList = pcMorInfoList;
            settingData.SetDataList = setDataList;

            return settingData;
        }

        /// <summary>
        /// Fills in default pan-tilt, compression, stream, resolution and frame-rate values for a
        /// new camera channel, looked up by the equipment's catalog name and version rather than
        /// the catalog entry's. It then sets GetTarget to AutoInformation and IsSavedDB to false.
        /// The camera argument is filled in place.
        /// </summary>
        private void CreateCameraInformationForBaseAdd(EquipmentCatalogInfo recorderCatalog, EquipmentModel cameraInfo, ref CameraModel camera)
        {
            // Capability-based types are resolved through CapabilityInfoCommon by display catalog
            // name. All other types are resolved through CatalogInfoCommon by catalog name.
            string equipmentCapabilityInfo = EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo");

            if (equipmentCapabilityInfo == "True")
            {
                // A fisheye catalog name in Crop4Stream mode takes NoImpactOnVideoQuality instead
                // of the capability default pan-tilt type.
                if (recorderCatalog.CatalogName == ModelDefine.IND_FISHEYE_CAMERA && recorderCatalog.Crop4Stream == true)
                {
                    camera.PanTiltType = (int)AdvancedSettingData.PanTiltTypeConst.NoImpactOnVideoQuality;
                }
                else
                {
                    camera.PanTiltType = CapabilityInfoCommon.GetDefaultPanTiltType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                }

                // Compression and stream defaults come from capability data for the equipment's
                // display catalog name and version.
                camera.CompressType = (int)CapabilityInfoCommon.GetDefaultCompressType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                camera.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                // A resolution default is only looked up for Mjpeg. Any other compression leaves
                // ResolutionType at NoSelect.
                if (camera.CompressType == (int)CompressMode.Mjpeg)
                {
                    camera.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                }
                else
                {
                    camera.ResolutionType = (int)ResolutionMode.NoSelect;
                }
                camera.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
            }
            else
            {
                //NW96シリーズのときはラインの情報を引き渡す
                if (this._dispCatalogNameNW96x.Contains(cameraInfo.DispCatalogName))
                {
                    // Display catalog names listed in _dispCatalogNameNW96x take
                    // ExternalExpressionLineOut. All others parse DefaultPanTiltType with
                    // Convert.ToInt32, which returns 0 for a null string and throws
                    // FormatException for non-numeric text.
                    camera.PanTiltType = (int)AdvancedSettingData.PanTiltTypeConst.ExternalExpressionLineOut;
                }
                else
                {
                    camera.PanTiltType = Convert.ToInt32(EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("DefaultPanTiltType"));
                }
                // Catalog-based defaults follow the same Mjpeg rule as the capability branch,
                // keyed by catalog name instead of display name.
                camera.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                camera.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                if (camera.CompressType == (int)CompressMode.Mjpeg)
                {
                    camera.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                }
                else
                {
                    camera.ResolutionType = (int)ResolutionMode.NoSelect;
                }
                camera.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(cameraInfo.CatalogName, cameraInfo.VersionNo);
            }

            // GetTarget is always AutoInformation for a new channel here, regardless of the
            // getTarget passed to eqModelToEqCatalogInfo.
            camera.GetTarget = (int)AdvancedSettingData.VideoGetTarget.AutoInformation;
            camera.IsSavedDB = false;
        }
        #endregion

        #region カタログ機器情報からNWマイクを作成
        /// <summary>
        /// カタログ機器情報からNWマイクを作成
        /// </summary>
        /// <param name="searchParam">検索パラメータ</param>
        /// <param name="recorderCatalog">カタログ情報</param>
        /// <param name="dbEquipmentInfo">機器情報:編集元</param>
        /// <param name="isConnectionCheckOnly">接続確認のみか</param>
        /// <returns>ネットワークマイク情報</returns>
        private EquipmentSettingDataInfo CreateNetWorkMicInfo(
            EquipmentSettingDataModel searchParam,
            EquipmentCatalogInfo recorderCatalog,
            EquipmentModel dbEquipmentInfo,
            bool isConnectionCheckOnly)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "EditType = " + this._EditType);

            EquipmentSettingDataInfo settingData = new EquipmentSettingDataInfo();

            //レコーダ情報を新規登録する場合、レコーダを作る際にカメラ情報も作っておく
            EquipmentModel recorderInfo = new EquipmentModel();

            //機器情報格納用
            SortedList<int, CameraModel> datEquipments = new SortedList<int, CameraModel>();

            //ネットワークマイク情報格納用
            SortedList<int, NetworkMicModel> networkMicInfo = new SortedList<int, NetworkMicModel>();

            // In update mode each stored channel's camera ID is looked up through GetMicInfoDic,
            // and each call replaces networkMicInfo. After the loop it holds the result for the
            // last channel in CameraList order, or an empty list if that lookup failed. In entry
            // mode it stays empty.
            if (this._EditType == EquipmentCatalogSetting.EditType.UpdateType)
            {
                recorderInfo = dbEquipmentInfo;
                foreach (KeyValuePair<int, CameraModel> item in dbEquipmentInfo.CameraList)
                {
                    //マイク情報取得
                    this.GetMicInfoDic(item.Value.CameraId, out networkMicInfo);

                    datEquipments.Add(item.Key, item.Value);
                }
            }

            recorderInfo.IPAddress = searchParam.IpAddress;
            recorderInfo.HttpPortNo = searchParam.HttpPort;
            recorderInfo.UseHttpFlag = searchParam.ProxyFlag;
            recorderInfo.EquipmentLoginId = searchParam.UserName;
            if (searchParam.Password != null)
            {
                recorderInfo.EquipmentLoginPass = searchParam.Password;
            }
            // Unlike the recorder path, the name from the screen is used even when it is empty.
            recorderInfo.EquipmentName = searchParam.CameraName;
            recorderInfo.UseFtpFlag = searchParam.InterNetMode;
            recorderInfo.Authentication = (AuthenticationType)searchParam.Authentication;
            recorderInfo.SslFlag = searchParam.SslFlag;
            recorderInfo.CatalogName = recorderCatalog.CatalogName;
            recorderInfo.DispCatalogName = recorderCatalog.DispCatalogName;
            recorderInfo.BaseCatalogName = recorderCatalog.BaseCatalogName ?? string.Empty;
            recorderInfo.EquipmentType = (int)recorderCatalog.EquipmentType;
            recorderInfo.MacAddress = recorderCatalog.MacAddress;
            recorderInfo.TimeZoneType = (int)recorderCatalog.SummertimeType;
            DateTime?[] onTimes = recorderCatalog.GetSummertimeOnDateTimes();
            DateTime?[] offTimes = recorderCatalog.GetSummertimeOffDateTimes();
            recorderInfo.SummerOnDateTime1 = onTimes[0];
            recorderInfo.SummerOnDateTime2 = onTimes[1];
            recorderInfo.SummerOnDateTime3 = onTimes[2];
            recorderInfo.SummerOnDateTime4 = onTimes[3];
            recorderInfo.SummerOnDateTime5 = onTimes[4];
            recorderInfo.SummerOnDateTime6 = onTimes[5];
            recorderInfo.SummerOnDateTime7 = onTimes[6];
            recorderInfo.SummerOnDateTime8 = onTimes[7];
            recorderInfo.SummerOnDateTime9 = onTimes[8];
            recorderInfo.SummerOnDateTime10 = onTimes[9];
            recorderInfo.SummerOffDateTime1 = offTimes[0];
            recorderInfo.SummerOffDateTime2 = offTimes[1];
            recorderInfo.SummerOffDateTime3 = offTimes[2];
            recorderInfo.SummerOffDateTime4 = offTimes[3];
            recorderInfo.SummerOffDateTime5 = offTimes[4];
            recorderInfo.SummerOffDateTime6 = offTimes[5];
            recorderInfo.SummerOffDateTime7 = offTimes[6];
            recorderInfo.SummerOffDateTime8 = offTimes[7];
            recorderInfo.SummerOffDateTime9 = offTimes[8];
            recorderInfo.SummerOffDateTime10 = offTimes[9];
            recorderInfo.TimeZone = recorderCatalog.TimeZone;
            recorderInfo.VersionNo = recorderCatalog.Version;
            recorderInfo.Terminal1Camera164 = recorderCatalog.GetTerminalRecordingCamera(1);
            recorderInfo.Terminal2Camera164 = recorderCatalog.GetTerminalRecordingCamera(2);
            recorderInfo.Terminal3Camera164 = recorderCatalog.GetTerminalRecordingCamera(3);
            recorderInfo.Terminal4Camera164 = recorderCatalog.GetTerminalRecordingCamera(4);
            recorderInfo.Terminal5Camera164 = recorderCatalog.GetTerminalRecordingCamera(5);
            recorderInfo.Terminal6Camera164 = recorderCatalog.GetTerminalRecordingCamera(6);
            recorderInfo.Terminal7Camera164 = recorderCatalog.GetTerminalRecordingCamera(7);
            recorderInfo.Terminal8Camera164 = recorderCatalog.GetTerminalRecordingCamera(8);
            recorderInfo.Terminal9Camera164 = recorderCatalog.GetTerminalRecordingCamera(9);
            recorderInfo.Terminal10Camera164 = recorderCatalog.GetTerminalRecordingCamera(10);
            recorderInfo.Terminal11Camera164 = recorderCatalog.GetTerminalRecordingCamera(11);
            recorderInfo.Terminal12Camera164 = recorderCatalog.GetTerminalRecordingCamera(12);
            recorderInfo.Terminal13Camera164 = recorderCatalog.GetTerminalRecordingCamera(13);
            recorderInfo.Terminal14Camera164 = recorderCatalog.GetTerminalRecordingCamera(14);
            recorderInfo.Terminal15Camera164 = recorderCatalog.GetTerminalRecordingCamera(15);
            recorderInfo.Terminal16Camera164 = recorderCatalog.GetTerminalRecordingCamera(16);
            recorderInfo.Terminal17Camera164 = recorderCatalog.GetTerminalRecordingCamera(17);
            recorderInfo.Terminal18Camera164 = recorderCatalog.GetTerminalRecordingCamera(18);
            recorderInfo.Terminal19Camera164 = recorderCatalog.GetTerminalRecordingCamera(19);
            recorderInfo.Terminal20Camera164 = recorderCatalog.GetTerminalRecordingCamera(20);
            recorderInfo.Terminal21Camera164 = recorderCatalog.GetTerminalRecordingCamera(21);
            recorderInfo.Terminal22Camera164 = recorderCatalog.GetTerminalRecordingCamera(22);
            recorderInfo.Terminal23Camera164 = recorderCatalog.GetTerminalRecordingCamera(23);
            recorderInfo.Terminal24Camera164 = recorderCatalog.GetTerminalRecordingCamera(24);
            recorderInfo.Terminal25Camera164 = recorderCatalog.GetTerminalRecordingCamera(25);
            recorderInfo.Terminal26Camera164 = recorderCatalog.GetTerminalRecordingCamera(26);
            recorderInfo.Terminal27Camera164 = recorderCatalog.GetTerminalRecordingCamera(27);
            recorderInfo.Terminal28Camera164 = recorderCatalog.GetTerminalRecordingCamera(28);
            recorderInfo.Terminal29Camera164 = recorderCatalog.GetTerminalRecordingCamera(29);
            recorderInfo.Terminal30Camera164 = recorderCatalog.GetTerminalRecordingCamera(30);
            recorderInfo.Terminal31Camera164 = recorderCatalog.GetTerminalRecordingCamera(31);
            recorderInfo.Terminal32Camera164 = recorderCatalog.GetTerminalRecordingCamera(32);
            recorderInfo.Terminal1Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(1);
            recorderInfo.Terminal2Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(2);
            recorderInfo.Terminal3Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(3);
            recorderInfo.Terminal4Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(4);
            recorderInfo.Terminal5Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(5);
            recorderInfo.Terminal6Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(6);
            recorderInfo.Terminal7Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(7);
            recorderInfo.Terminal8Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(8);
            recorderInfo.Terminal9Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(9);
            recorderInfo.Terminal10Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(10);
            recorderInfo.Terminal11Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(11);
            recorderInfo.Terminal12Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(12);
            recorderInfo.Terminal13Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(13);
            recorderInfo.Terminal14Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(14);
            recorderInfo.Terminal15Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(15);
            recorderInfo.Terminal16Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(16);
            recorderInfo.Terminal17Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(17);
            recorderInfo.Terminal18Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(18);
            recorderInfo.Terminal19Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(19);
            recorderInfo.Terminal20Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(20);
            recorderInfo.Terminal21Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(21);
            recorderInfo.Terminal22Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(22);
            recorderInfo.Terminal23Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(23);
            recorderInfo.Terminal24Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(24);
            recorderInfo.Terminal25Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(25);
            recorderInfo.Terminal26Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(26);
            recorderInfo.Terminal27Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(27);
            recorderInfo.Terminal28Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(28);
            recorderInfo.Terminal29Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(29);
            recorderInfo.Terminal30Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(30);
            recorderInfo.Terminal31Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(31);
            recorderInfo.Terminal32Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(32);

            // Only the first mic item's address, port, channel, linkage channel and ID are copied
            // into NetworkMicInfoItemData. With no items, that object is left as the result
            // created it.
            if (recorderCatalog.NetworkMicInfo != null && recorderCatalog.NetworkMicInfo.Items != null && recorderCatalog.NetworkMicInfo.Items.Count > 0)
            {
                settingData.NetworkMicInfoItemData.IPAddress = recorderCatalog.NetworkMicInfo.Items[0].IPAddress;
                settingData.NetworkMicInfoItemData.Port = recorderCatalog.NetworkMicInfo.Items[0].Port;
                settingData.NetworkMicInfoItemData.Ch = recorderCatalog.NetworkMicInfo.Items[0].Ch;
                settingData.NetworkMicInfoItemData.LinkageCh = recorderCatalog.NetworkMicInfo.Items[0].LinkageCh;
                settingData.NetworkMicInfoItemData.ID = recorderCatalog.NetworkMicInfo.Items[0].ID;
            }

            recorderInfo.CameraList.Clear();
            SortedList<int, Dictionary<string, string>> setDataList = new SortedList<int, Dictionary<string, string>>();
            CameraAdvancedSetting adSet1 = new CameraAdvancedSetting();
            foreach (CameraCatalogInfo recorderItem in recorderCatalog.CameraCatalogInfoCollection)
            {
                CameraModel addEquipmentCameraInfo = new CameraModel();
                // Entry uses type defaults with resolution, frame rate and stream left unset. Any
                // other edit mode reads every value from datEquipments, which throws
                // KeyNotFoundException if the catalog reports a channel the stored record does not
                // have.
                switch (this._EditType)
                {
                    //追加時
                    case EquipmentCatalogSetting.EditType.EntryType:
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Add");

                        // DefaultPanTiltType is parsed with Convert.ToInt32, so a null string
                        // yields 0 and non-numeric text throws FormatException.
                        addEquipmentCameraInfo.PanTiltType = Convert.ToInt32(EquipmentManager.Instance.GetEquipmentType(recorderInfo.CatalogName, recorderInfo.VersionNo).GetInfo("DefaultPanTiltType"));
                        addEquipmentCameraInfo.GetTarget = (int)AdvancedSettingData.VideoGetTarget.AutoInformation;
                        addEquipmentCameraInfo.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(recorderInfo.CatalogName, recorderInfo.VersionNo);
                        addEquipmentCameraInfo.ResolutionType = (int)ResolutionMode.None;
                        addEquipmentCameraInfo.FrameRate = (float)FrameRateMode.NoSelect;
                        addEquipmentCameraInfo.StreamType = (int)StreamMode.None;
                        break;
                    //編集時
                    default:
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update");
                        addEquipmentCameraInfo.PanTiltType = datEquipments[recorderItem.Channel].PanTiltType;
                        addEquipmentCameraInfo.GetTarget = datEquipments[recorderItem.Channel].GetTarget;
                        addEquipmentCameraInfo.CompressType = datEquipments[recorderItem.Channel].CompressType;
                        addEquipmentCameraInfo.ResolutionType = datEquipments[recorderItem.Channel].ResolutionType;
                        addEquipmentCameraInfo.FrameRate = datEquipments[recorderItem.Channel].FrameRate;
                        addEquipmentCameraInfo.StreamType = datEquipments[recorderItem.Channel].StreamType;
                        addEquipmentCameraInfo.CameraId = datEquipments[recorderItem.Channel].CameraId;
                        addEquipmentCameraInfo.InternetModeType = datEquipments[recorderItem.Channel].InternetModeType;
                        addEquipmentCameraInfo.AutoTracking = datEquipments[recorderItem.Channel].AutoTracking;

                        break;
                }
                addEquipmentCameraInfo.ChannelId = recorderItem.Channel;
                // A mic channel always shows "--" as its name and has no four-stream name.
                addEquipmentCameraInfo.CameraName = "--";
                addEquipmentCameraInfo.FourStreamChName = null;
                addEquipmentCameraInfo.IPAddress = searchParam.IpAddress;
                addEquipmentCameraInfo.CatalogName = recorderItem.CatalogName;
                addEquipmentCameraInfo.DispCatalogName = recorderItem.DispCatalogName;
                addEquipmentCameraInfo.BaseCatalogName = recorderItem.BaseCatalogName ?? string.Empty;
                // Login, port and password come from the screen. The password is used as typed and
                // is encoded only for the GetCameraSetData call.
                string decPass = searchParam.Password;
                addEquipmentCameraInfo.CameraLogPass = string.IsNullOrEmpty(decPass) ? "" : decPass;
                addEquipmentCameraInfo.HttpPortNo = searchParam.HttpPort;
                addEquipmentCameraInfo.TimeZone = recorderItem.TimeZone;
                addEquipmentCameraInfo.CameraLogId = string.IsNullOrEmpty(searchParam.UserName) ? "" : searchParam.UserName;
                addEquipmentCameraInfo.VersionNo = recorderInfo.VersionNo;
                addEquipmentCameraInfo.EncChannelId = (int)recorderItem.EncoderChannel;
                addEquipmentCameraInfo.Authentication = (AuthenticationType)searchParam.Authentication;
                addEquipmentCameraInfo.Ssl = searchParam.SslFlag ? 1 : 0;

                addEquipmentCameraInfo.AIPrivacyGuard = recorderItem.AIPrivacyGuard;
                addEquipmentCameraInfo.AIPrivacyGuardCh = recorderItem.AIPrivacyGuardCh;

                //インターネットモードの選択肢
                if (recorderInfo.CatalogName != null && recorderInfo.VersionNo != null)
                {

                    // Same InternetModeType1 rule as for cameras, recomputed on each channel from
                    // unchanged inputs.
                    if (EquipmentManager.Instance.GetEquipmentType(recorderInfo.CatalogName,
                            recorderInfo.VersionNo).GetInfo("InternetModeType1") != "0")
                    {
                        recorderInfo.UseFtpFlag = searchParam.InterNetMode;
                    }
                    else
                    {
                        recorderInfo.UseFtpFlag = false;
                    }
                }
                else
                {
                    recorderInfo.UseFtpFlag = false;
                }

                int channel = recorderItem.Channel;
                recorderInfo.CameraList.Add(channel, addEquipmentCameraInfo);

                // Unlike the camera path, setting data is fetched separately for each channel, and
                // nothing is added during a connection check.
                if (isConnectionCheckOnly == false)
                {
                    // 引継ぎするデータがない場合にはデフォルト値を生成する
                    Dictionary<string, string> setData = adSet1.GetCameraSetData(
                                                                        addEquipmentCameraInfo.IPAddress,
                                                                        addEquipmentCameraInfo.HttpPortNo,
                                                                        addEquipmentCameraInfo.CameraLogId,
                                                                        SecureStringConverter.Encode(addEquipmentCameraInfo.CameraLogPass),
                                                                        searchParam.ProxyFlag,
                                                                        searchParam.SslFlag,
                                                                        (AuthenticationType)searchParam.Authentication);
                    setDataList.Add(channel, setData);
                }
            }

            SortedList<int, int> dicMicChannelCh = new SortedList<int, int>();
            SortedList<int, List<PCMORSettingModel>> pcMorInfoList = new SortedList<int, List<PCMORSettingModel>>();

            settingData.RecorderInfo = recorderInfo;
            // DicChMicModel carries the stored mic linkage found by GetMicInfoDic, under the
            // NetworkMicStreamMode.First key. The mic-channel map and the PCMOR lists are returned
            // empty.
            settingData.DicChMicModel = networkMicInfo;
            settingData.DicMicChannelCh = dicMicChannelCh;
            settingData.PcMORInfoList = pcMorInfoList;
            settingData.SetDataList = setDataList;

            return settingData;
        }
        #endregion

        #region カタログ機器情報からエンコーダを作成
        /// <summary>
        /// カタログ機器情報からエンコーダを作成
        /// </summary>
        /// <param name="searchParam">検索パラメータ</param>
        /// <param name="recorderCatalog">カタログ情報</param>
        /// <param name="dbEquipmentInfo">機器情報:編集元</param>
        /// <param name="isConnectionCheckOnly">接続確認のみか</param>
        /// <returns>エンコーダ情報</returns>
        private EquipmentSettingDataInfo CreateEncoderInfo(
            EquipmentSettingDataModel searchParam,
            EquipmentCatalogInfo recorderCatalog,
            EquipmentModel dbEquipmentInfo,
            bool isConnectionCheckOnly)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "EditType = " + this._EditType);

            // Encoders return empty mic maps. Only the PCMOR lists and the setting data are
            // filled.
            EquipmentSettingDataInfo settingData = new EquipmentSettingDataInfo();

            //レコーダ情報を新規登録する場合、レコーダを作る際にカメラ情報も作っておく
            EquipmentModel recorderInfo = new EquipmentModel();

            //機器情報格納用
            SortedList<int, CameraModel> datEquipments = new SortedList<int, CameraModel>();

            //PCMOR配信情報格納用
            SortedList<int, List<PCMORSettingModel>> pcMorInfoList = new SortedList<int, List<PCMORSettingModel>>();

            //マイク機器IDと機器チャンネルを格納用
            SortedList<int, int> dicMicChannelCh = new SortedList<int, int>();

            //チャンネル番号とマイク機器IDを格納用
            SortedList<int, NetworkMicModel> dicChMicModel = new SortedList<int, NetworkMicModel>();


            // Update mode edits the stored record, copies its cameras into datEquipments and loads
            // the stored PCMOR lists. This builder does not clear CameraList, so stored channels
            // that the catalog no longer reports remain in the result.
            if (this._EditType == EquipmentCatalogSetting.EditType.UpdateType)
            {
                recorderInfo = dbEquipmentInfo;
                foreach (KeyValuePair<int, CameraModel> item in dbEquipmentInfo.CameraList)
                {
                    datEquipments.Add(item.Key, item.Value);
                }

                //PCMOR情報取得
                pcMorInfoList = this.GetPcMorInfoList(dbEquipmentInfo);
            }

            // Connection fields come from the screen. Each channel later copies this IP address
            // and HTTP port from the equipment.
            recorderInfo.IPAddress = searchParam.IpAddress;
            recorderInfo.HttpPortNo = searchParam.HttpPort;
            recorderInfo.UseHttpFlag = searchParam.ProxyFlag;
            recorderInfo.EquipmentLoginId = searchParam.UserName;
            if (searchParam.Password != null)
            {
                recorderInfo.EquipmentLoginPass = searchParam.Password;
            }
            // EquipmentName takes the name from the screen as given, even when it is empty.
            recorderInfo.EquipmentName = searchParam.CameraName;
            recorderInfo.UseFtpFlag = searchParam.InterNetMode;
            recorderInfo.Authentication = (AuthenticationType)searchParam.Authentication;
            recorderInfo.SslFlag = searchParam.SslFlag;

            recorderInfo.CatalogName = recorderCatalog.CatalogName;
            recorderInfo.DispCatalogName = recorderCatalog.DispCatalogName;
            recorderInfo.BaseCatalogName = recorderCatalog.BaseCatalogName ?? string.Empty;
            recorderInfo.EquipmentType = (int)recorderCatalog.EquipmentType;
            recorderInfo.MacAddress = recorderCatalog.MacAddress;
            recorderInfo.TimeZoneType = (int)recorderCatalog.SummertimeType;
            DateTime?[] onTimes = recorderCatalog.GetSummertimeOnDateTimes();
            DateTime?[] offTimes = recorderCatalog.GetSummertimeOffDateTimes();
            recorderInfo.SummerOnDateTime1 = onTimes[0];
            recorderInfo.SummerOnDateTime2 = onTimes[1];
            recorderInfo.SummerOnDateTime3 = onTimes[2];
            recorderInfo.SummerOnDateTime4 = onTimes[3];
            recorderInfo.SummerOnDateTime5 = onTimes[4];
            recorderInfo.SummerOnDateTime6 = onTimes[5];
            recorderInfo.SummerOnDateTime7 = onTimes[6];
            recorderInfo.SummerOnDateTime8 = onTimes[7];
            recorderInfo.SummerOnDateTime9 = onTimes[8];
            recorderInfo.SummerOnDateTime10 = onTimes[9];
            recorderInfo.SummerOffDateTime1 = offTimes[0];
            recorderInfo.SummerOffDateTime2 = offTimes[1];
            recorderInfo.SummerOffDateTime3 = offTimes[2];
            recorderInfo.SummerOffDateTime4 = offTimes[3];
            recorderInfo.SummerOffDateTime5 = offTimes[4];
            recorderInfo.SummerOffDateTime6 = offTimes[5];
            recorderInfo.SummerOffDateTime7 = offTimes[6];
            recorderInfo.SummerOffDateTime8 = offTimes[7];
            recorderInfo.SummerOffDateTime9 = offTimes[8];
            recorderInfo.SummerOffDateTime10 = offTimes[9];
            recorderInfo.TimeZone = recorderCatalog.TimeZone;
            recorderInfo.VersionNo = recorderCatalog.Version;
            recorderInfo.Terminal1Camera164 = recorderCatalog.GetTerminalRecordingCamera(1);
            recorderInfo.Terminal2Camera164 = recorderCatalog.GetTerminalRecordingCamera(2);
            recorderInfo.Terminal3Camera164 = recorderCatalog.GetTerminalRecordingCamera(3);
            recorderInfo.Terminal4Camera164 = recorderCatalog.GetTerminalRecordingCamera(4);
            recorderInfo.Terminal5Camera164 = recorderCatalog.GetTerminalRecordingCamera(5);
            recorderInfo.Terminal6Camera164 = recorderCatalog.GetTerminalRecordingCamera(6);
            recorderInfo.Terminal7Camera164 = recorderCatalog.GetTerminalRecordingCamera(7);
            recorderInfo.Terminal8Camera164 = recorderCatalog.GetTerminalRecordingCamera(8);
            recorderInfo.Terminal9Camera164 = recorderCatalog.GetTerminalRecordingCamera(9);
            recorderInfo.Terminal10Camera164 = recorderCatalog.GetTerminalRecordingCamera(10);
            recorderInfo.Terminal11Camera164 = recorderCatalog.GetTerminalRecordingCamera(11);
            recorderInfo.Terminal12Camera164 = recorderCatalog.GetTerminalRecordingCamera(12);
            recorderInfo.Terminal13Camera164 = recorderCatalog.GetTerminalRecordingCamera(13);
            recorderInfo.Terminal14Camera164 = recorderCatalog.GetTerminalRecordingCamera(14);
            recorderInfo.Terminal15Camera164 = recorderCatalog.GetTerminalRecordingCamera(15);
            recorderInfo.Terminal16Camera164 = recorderCatalog.GetTerminalRecordingCamera(16);
            recorderInfo.Terminal17Camera164 = recorderCatalog.GetTerminalRecordingCamera(17);
            recorderInfo.Terminal18Camera164 = recorderCatalog.GetTerminalRecordingCamera(18);
            recorderInfo.Terminal19Camera164 = recorderCatalog.GetTerminalRecordingCamera(19);
            recorderInfo.Terminal20Camera164 = recorderCatalog.GetTerminalRecordingCamera(20);
            recorderInfo.Terminal21Camera164 = recorderCatalog.GetTerminalRecordingCamera(21);
            recorderInfo.Terminal22Camera164 = recorderCatalog.GetTerminalRecordingCamera(22);
            recorderInfo.Terminal23Camera164 = recorderCatalog.GetTerminalRecordingCamera(23);
            recorderInfo.Terminal24Camera164 = recorderCatalog.GetTerminalRecordingCamera(24);
            recorderInfo.Terminal25Camera164 = recorderCatalog.GetTerminalRecordingCamera(25);
            recorderInfo.Terminal26Camera164 = recorderCatalog.GetTerminalRecordingCamera(26);
            recorderInfo.Terminal27Camera164 = recorderCatalog.GetTerminalRecordingCamera(27);
            recorderInfo.Terminal28Camera164 = recorderCatalog.GetTerminalRecordingCamera(28);
            recorderInfo.Terminal29Camera164 = recorderCatalog.GetTerminalRecordingCamera(29);
            recorderInfo.Terminal30Camera164 = recorderCatalog.GetTerminalRecordingCamera(30);
            recorderInfo.Terminal31Camera164 = recorderCatalog.GetTerminalRecordingCamera(31);
            recorderInfo.Terminal32Camera164 = recorderCatalog.GetTerminalRecordingCamera(32);
            recorderInfo.Terminal1Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(1);
            recorderInfo.Terminal2Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(2);
            recorderInfo.Terminal3Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(3);
            recorderInfo.Terminal4Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(4);
            recorderInfo.Terminal5Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(5);
            recorderInfo.Terminal6Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(6);
            recorderInfo.Terminal7Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(7);
            recorderInfo.Terminal8Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(8);
            recorderInfo.Terminal9Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(9);
            recorderInfo.Terminal10Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(10);
            recorderInfo.Terminal11Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(11);
            recorderInfo.Terminal12Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(12);
            recorderInfo.Terminal13Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(13);
            recorderInfo.Terminal14Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(14);
            recorderInfo.Terminal15Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(15);
            recorderInfo.Terminal16Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(16);
            recorderInfo.Terminal17Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(17);
            recorderInfo.Terminal18Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(18);
            recorderInfo.Terminal19Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(19);
            recorderInfo.Terminal20Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(20);
            recorderInfo.Terminal21Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(21);
            recorderInfo.Terminal22Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(22);
            recorderInfo.Terminal23Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(23);
            recorderInfo.Terminal24Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(24);
            recorderInfo.Terminal25Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(25);
            recorderInfo.Terminal26Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(26);
            recorderInfo.Terminal27Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(27);
            recorderInfo.Terminal28Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(28);
            recorderInfo.Terminal29Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(29);
            recorderInfo.Terminal30Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(30);
            recorderInfo.Terminal31Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(31);
            recorderInfo.Terminal32Camera65_128 = recorderCatalog.GetTerminalRecordingCameraOver64(32);

            // names is allocated only when the catalog has entries. With no entries it stays null,
            // and then the naming loops and the main loop have nothing to iterate.
            int count = recorderCatalog.CameraCatalogInfoCollection.Count;

            string[] names = null;

            if (count > 0)
            {
                names = new string[count];
            }
            int i = 0;

            // On entry, or when the channel count changed, names[i] comes from stored channel i+1
            // if present, else from the catalog title. Four entries with stored channels 1 and 2
            // give two stored names, then two titles. With equal counts in update mode, stored
            // names follow ascending channel order, since SortedList.Values is ordered by key.
            if (this._EditType == EquipmentCatalogSetting.EditType.EntryType ||
                recorderCatalog.CameraCatalogInfoCollection.Count != datEquipments.Count)
            {
                foreach (CameraCatalogInfo item in recorderCatalog.CameraCatalogInfoCollection)
                {
                    if (datEquipments.ContainsKey(i + 1))
                    {
                        names[i] = datEquipments[i + 1].CameraName;
                    }
                    else
                    {
                        names[i] = item.CameraTitle;
                    }
                    i++;
                }
            }
            else
            {
                foreach (CameraModel item in datEquipments.Values)
                {
                    names[i] = item.CameraName;
                    i++;
                }
            }


            SortedList<int, Dictionary<string, string>> setDataList = new SortedList<int, Dictionary<string, string>>();
            CameraAdvancedSetting adSet1 = new CameraAdvancedSetting();
            // i is reset so the main loop can pair each catalog entry with names[i] by position.
            i = 0;

            // As in CreateCameraInfo, one dictionary is fetched with the equipment-level
            // connection data and stored under every channel. It stays empty during a connection
            // check.
            Dictionary<string, string> setData = new Dictionary<string, string>();
            if (isConnectionCheckOnly == false)
            {
                // 引継ぎするデータがない場合にはデフォルト値を生成する
                setData = adSet1.GetCameraSetData(recorderInfo.IPAddress,
                                                  recorderInfo.HttpPortNo,
                                                  recorderInfo.EquipmentLoginId,
                                                  SecureStringConverter.Encode(recorderInfo.EquipmentLoginPass),
                                                  searchParam.ProxyFlag,
                                                  searchParam.SslFlag,
                                                  (AuthenticationType)searchParam.Authentication);
            }

            foreach (CameraCatalogInfo recorderItem in recorderCatalog.CameraCatalogInfoCollection)
            {
                CameraModel addEquipmentCameraInfo = new CameraModel();
                // New or changed channels keep this empty PCMOR list. The existing-channel branch
                // replaces it with the stored list when one exists.
                List<PCMORSettingModel> addPCMORInfoList = new List<PCMORSettingModel>();

                //追加時
                if (this._EditType == EquipmentCatalogSetting.EditType.EntryType)
                {
                    APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Add");
                    // A new channel is built by CreateEncoderInformationForBaseAdd and marked
                    // IsSavedDB false. In update mode, a channel the stored record lacks is built
                    // the same way.
                    this.CreateEncoderInformationForBaseAdd(recorderCatalog, recorderItem, ref addEquipmentCameraInfo);
                    addEquipmentCameraInfo.IsSavedDB = false;
                }
                else
                {
                    //同一機種かチェック
                    if (!datEquipments.ContainsKey(recorderItem.Channel))
                    {
                        //機種変更された機器の場合（アップデートは上書き）
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update New Device");
                        this.CreateEncoderInformationForBaseAdd(recorderCatalog, recorderItem, ref addEquipmentCameraInfo);
                        addEquipmentCameraInfo.IsSavedDB = false;
                    }
                    else
                    {
                        //同一機種の機器
                        APLog.PrintEx("Setting", APLog.LogLevel.DEBUG, "Update Same Device");
                        // An existing channel keeps its database CameraId and is marked IsSavedDB
                        // true, whatever the model comparison finds.
                        addEquipmentCameraInfo.CameraId = datEquipments[recorderItem.Channel].CameraId;
                        addEquipmentCameraInfo.IsSavedDB = true;
                        // onlyFtpPort compares the entry's display catalog name with the stored
                        // one. If they are equal, every setting below is carried from the stored
                        // channel. If they differ, pan-tilt comes from the entry, the target
                        // becomes AutoInformation, and compression, resolution, frame rate and
                        // stream take catalog defaults.
                        int onlyFtpPort = recorderItem.DispCatalogName.Equals(datEquipments[recorderItem.Channel].DispCatalogName) ?
                            (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort : (int)OnlyFtpPortFlagEnum.DifferOnlyFtpPort;
                        //PTZ
                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            // 違う機種：常に取得
                            addEquipmentCameraInfo.PanTiltType = (int)recorderItem.PanTiltType;
                        }
                        else
                        {
                            addEquipmentCameraInfo.PanTiltType = datEquipments[recorderItem.Channel].PanTiltType;
                        }

                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            addEquipmentCameraInfo.GetTarget = (int)VideoGetTarget.AutoInformation;
                        }
                        else
                        {
                            addEquipmentCameraInfo.GetTarget = datEquipments[recorderItem.Channel].GetTarget;
                        }

                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            // For a different model, FtpPortNo and CompressType both get the
                            // default compress type. For an unchanged model, both take the stored
                            // CompressType.
                            addEquipmentCameraInfo.FtpPortNo = (int)CatalogInfoCommon.GetDefaultCompressType(recorderItem.CatalogName, recorderItem.Version.ToString());
                            addEquipmentCameraInfo.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(recorderItem.CatalogName, recorderItem.Version.ToString());
                        }
                        else
                        {
                            addEquipmentCameraInfo.FtpPortNo = datEquipments[recorderItem.Channel].CompressType;
                            addEquipmentCameraInfo.CompressType = datEquipments[recorderItem.Channel].CompressType;
                        }

                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            // For a different model, the resolution default is used only when
                            // GetTarget is Compatible and the catalog entry compresses as jpeg.
                            // Otherwise ResolutionType is NoSelect.
                            if(addEquipmentCameraInfo.GetTarget == (int)VideoGetTarget.Compatible
                                && recorderItem.CompressType == CompressType.jpeg)
                            {
                                addEquipmentCameraInfo.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(recorderItem.CatalogName, recorderItem.Version.ToString());
                            }
                            else
                            {
                                addEquipmentCameraInfo.ResolutionType = (int)ResolutionMode.NoSelect;
                            }
                        }
                        else
                        {
                            addEquipmentCameraInfo.ResolutionType = datEquipments[recorderItem.Channel].ResolutionType;
                        }

                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            addEquipmentCameraInfo.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(recorderItem.CatalogName, recorderItem.Version.ToString());
                        }
                        else
                        {
                            addEquipmentCameraInfo.FrameRate = datEquipments[recorderItem.Channel].FrameRate;
                        }

                        if (onlyFtpPort != (int)OnlyFtpPortFlagEnum.NotDifferOnlyFtpPort)
                        {
                            addEquipmentCameraInfo.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(recorderItem.CatalogName, recorderItem.Version);
                        }
                        else
                        {
                            addEquipmentCameraInfo.StreamType = datEquipments[recorderItem.Channel].StreamType;
                        }


                        // The PCMOR enable flag, learn values, internet mode type and
                        // auto-tracking are carried over whenever the channel exists, regardless
                        // of the model comparison.
                        addEquipmentCameraInfo.PCMOREnableFlag = datEquipments[recorderItem.Channel].PCMOREnableFlag;

                        if (pcMorInfoList.ContainsKey(recorderItem.Channel))
                        {
                            addPCMORInfoList = pcMorInfoList[recorderItem.Channel];
                        }

                        addEquipmentCameraInfo.PCMORInitialLearn = datEquipments[recorderItem.Channel].PCMORInitialLearn;
                        addEquipmentCameraInfo.PCMORNormalLearn = datEquipments[recorderItem.Channel].PCMORNormalLearn;
                        addEquipmentCameraInfo.InternetModeType = datEquipments[recorderItem.Channel].InternetModeType;
                        addEquipmentCameraInfo.AutoTracking = datEquipments[recorderItem.Channel].AutoTracking;
                    }
                }

                addEquipmentCameraInfo.ChannelId = recorderItem.Channel;
                // names[i] holds the name chosen earlier for this entry's position. The null check
                // falls back to the catalog title.
                if (names == null)
                {
                    addEquipmentCameraInfo.CameraName = recorderItem.CameraTitle;
                }
                else
                {
                    addEquipmentCameraInfo.CameraName = names[i];
                }
                addEquipmentCameraInfo.CatalogName = recorderItem.CatalogName;
                addEquipmentCameraInfo.DispCatalogName = recorderItem.DispCatalogName;
                addEquipmentCameraInfo.BaseCatalogName = recorderItem.BaseCatalogName ?? string.Empty;
                addEquipmentCameraInfo.EncChannelId = (int)recorderItem.EncoderChannel;
                // Login ID and password come from the catalog entry, decoded, with null or empty
                // turned into "". IP address and port come from the equipment, so all channels
                // share one address.
                string decPass = SecureStringConverter.Decode(recorderItem.Password);
                addEquipmentCameraInfo.CameraLogPass = string.IsNullOrEmpty(decPass) ? "" : decPass;
                addEquipmentCameraInfo.HttpPortNo = recorderInfo.HttpPortNo;
                addEquipmentCameraInfo.TimeZone = recorderItem.TimeZone;
                addEquipmentCameraInfo.CameraLogId = string.IsNullOrEmpty(recorderItem.UserId) ? "" : recorderItem.UserId;
                addEquipmentCameraInfo.VersionNo = recorderItem.Version;
                addEquipmentCameraInfo.IPAddress = recorderInfo.IPAddress;
                addEquipmentCameraInfo.Authentication = (AuthenticationType)searchParam.Authentication;
                addEquipmentCameraInfo.Ssl = searchParam.SslFlag ? 1 : 0;

                addEquipmentCameraInfo.AIPrivacyGuard = recorderItem.AIPrivacyGuard;
                addEquipmentCameraInfo.AIPrivacyGuardCh = recorderItem.AIPrivacyGuardCh;

                //インターネットモードの選択肢
                if (recorderCatalog.CatalogName != null && recorderCatalog.Version != null)
                {

                    // Same InternetModeType1 rule as the other builders, but looked up with the
                    // catalog's own name and version rather than the equipment's.
                    if (EquipmentManager.Instance.GetEquipmentType(recorderCatalog.CatalogName,
                            recorderCatalog.Version).GetInfo("InternetModeType1") != "0")
                    {
                        recorderInfo.UseFtpFlag = searchParam.InterNetMode;
                    }
                    else
                    {
                        recorderInfo.UseFtpFlag = false;
                    }
                }
                else
                {
                    recorderInfo.UseFtpFlag = false;
                }

                int id = recorderItem.Channel;
                // CameraList is not cleared here, so in update mode the stored entry for this
                // channel is removed and replaced. In entry mode the list starts empty.
                if (recorderInfo.CameraList.ContainsKey(id))
                {
                    recorderInfo.CameraList.Remove(id);
                }
                recorderInfo.CameraList.Add(id, addEquipmentCameraInfo);
                // PCMOR lists are inserted or replaced the same way: stored lists for carried-over
                // channels and empty lists for new ones.
                if (!pcMorInfoList.ContainsKey(id))
                {
                    pcMorInfoList.Add(id, addPCMORInfoList);
                }
                else
                {
                    pcMorInfoList[id] = addPCMORInfoList;
                }

                //設定データを保存する
                setDataList.Add(id, setData);
                // i advances with each catalog entry so that names[i] stays aligned with the
                // current entry.
                i++;
            }

            settingData.RecorderInfo = recorderInfo;
            settingData.DicChMicModel = dicChMicModel;
            settingData.DicMicChannelCh = dicMicChannelCh;
            settingData.PcMORInfoList = pcMorInfoList;
            settingData.SetDataList = setDataList;

            return settingData;
        }

        /// <summary>
        /// Sets the defaults for a new encoder channel, read by the catalog entry's name and
        /// version. It fills pan-tilt, an AutoInformation target, the default compression in both
        /// FtpPortNo and CompressType, resolution, frame rate and stream type, plus the PCMOR
        /// enable flag and learn values.
        /// </summary>
        private void CreateEncoderInformationForBaseAdd(
            EquipmentCatalogInfo recorderCatalog,
            CameraCatalogInfo item,
            ref CameraModel camera)
        {

            // DefaultPanTiltType is parsed with Convert.ToInt32, so a null string gives 0 and
            // non-numeric text throws FormatException.
            camera.PanTiltType = Convert.ToInt32(EquipmentManager.Instance.GetEquipmentType(item.CatalogName, item.Version.ToString()).GetInfo("DefaultPanTiltType"));

            camera.GetTarget = (int)VideoGetTarget.AutoInformation;
            camera.FtpPortNo = (int)CatalogInfoCommon.GetDefaultCompressType(item.CatalogName, item.Version.ToString());
            camera.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(item.CatalogName, item.Version.ToString());
            // ResolutionType gets the catalog default only for a Compatible target with jpeg
            // compression. Otherwise it is NoSelect.
            if(camera.GetTarget == (int)VideoGetTarget.Compatible 
                && item.CompressType == CompressType.jpeg)
            {
                camera.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(item.CatalogName, item.Version.ToString());
            }
            else
            {
                camera.ResolutionType = (int)ResolutionMode.NoSelect;
            }

            camera.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(item.CatalogName, item.Version.ToString());
            camera.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(item.CatalogName, item.Version);
            // PCMOR is enabled only when the default compression is not Mjpeg and the parent
            // equipment's catalog name equals IND_GXE500 or IND_GXE100. Every other case disables
            // it.
            if (camera.FtpPortNo != (int)CompressMode.Mjpeg
                && (recorderCatalog.CatalogName == ModelDefine.IND_GXE500
                    || recorderCatalog.CatalogName == ModelDefine.IND_GXE100))
            {
                camera.PCMOREnableFlag = true;
            }
            else
            {
                camera.PCMOREnableFlag = false;
            }
            // The learn values follow the global PCMOR frame rate from PCMORComponent: THIRTY
            // gives 4 and 13, SIX gives 20 and 20, and any other value gives 65 and 65.
            if (PCMORComponent.Instance.PcMorFrameRate == (int)PCMORComponent.PCMORFrameRateMode.THIRTY)
            {
                camera.PCMORInitialLearn = 4;
                camera.PCMORNormalLearn = 13;
            }
            else if (PCMORComponent.Instance.PcMorFrameRate == (int)PCMORComponent.PCMORFrameRateMode.SIX)
            {
                camera.PCMORInitialLearn = 20;
                camera.PCMORNormalLearn = 20;
            }
            else
            {
                camera.PCMORInitialLearn = 65;
                camera.PCMORNormalLearn = 65;
            }

        }

        /// <summary>
        /// マイクのモデルとエンコーダのカタログ名リファレンスチェック
        /// </summary>
        /// <param name="camDispCatalogName">カメラカタログ名</param>
        /// <param name="micCatalogName">マイクカタログ名</param>
        /// <param name="micVersion">マイクカタログバージョン名</param>
        /// <returns>リファレンスOK:true NG:false</returns>
        private bool CheckLinkageCatalogName(string camDispCatalogName, string micCatalogName, string micVersion)
        {
            // Scans every info key of the mic's equipment type. A key containing
            // "AllDirectionCameras" names a compatible camera once its "AllDirectionCameras_"
            // prefix is removed, so "AllDirectionCameras_Q100" accepts any camera whose display
            // name contains "Q100". A key of exactly "AllDirectionCameras_" leaves an empty
            // fragment, which every name contains.
            foreach (string item in EquipmentManager.Instance.GetEquipmentType(micCatalogName, micVersion).Infos.Keys)
            {
                if (item.Contains("AllDirectionCameras"))
                {
                    string alldirCameraName = item.Replace("AllDirectionCameras_", "");
                    if (camDispCatalogName.Contains(alldirCameraName))
                    {
                        return true;
                    }
                }
            }
            // With no matching key, including a type with no info keys, the pairing is rejected.
            return false;
        }
        #endregion

        /// <summary>
        /// 機種変更有無を確認
        /// </summary>
        /// <param name="item">確認機器</param>
        /// <param name="datCameras">確認対象</param>
        /// <returns>true：存在しない</returns>
        private bool CheckCameraChange(CameraCatalogInfo item,
                                        SortedList<int, CameraModel> datCameras)
        {
            // The result starts as changed. It becomes false only when the channel exists in the
            // stored list and the display names match by the rule below, so a new channel always
            // counts as changed.
            bool check = true;

            if (datCameras.ContainsKey(item.Channel))
            {
                // The first pattern strips a leading two-character prefix followed by a hyphen, or
                // a leading asterisk. The second strips a trailing hyphen plus one character. Each
                // name thus splits into a core and a suffix: "AB-K200-E" becomes the core "K200"
                // with the suffix "-E".
                Regex r = new Regex(@"^..-|^\*", RegexOptions.Singleline);
                string dispName1 = r.Replace(datCameras[item.Channel].DispCatalogName, "");
                string dispName2 = r.Replace(item.DispCatalogName, "");

                Regex r2 = new Regex(@"-.$", RegexOptions.Singleline);
                string key1 = r2.Replace(dispName1, "");
                string key2 = r2.Replace(dispName2, "");

                // Replace removes the core and leaves only the suffix, or an empty string when the
                // name had no suffix.
                string dispName1key = dispName1.Replace(key1, "");
                string dispName2key = dispName2.Replace(key2, "");

                // The suffixes must be equal, and then either stripped name containing the other
                // means the same model. "AB-K200-E" against "*K200-E" counts as unchanged.
                // "AB-K200-E" against "AB-K200-P" has different suffixes and counts as changed.
                // "K200" against "K200X" has empty suffixes and counts as unchanged.
                if (dispName1key == dispName2key)
                {
                    if (dispName1.Contains(dispName2))
                    {
                        check = false;
                    }
                    else if (dispName2.Contains(dispName1))
                    {
                        check = false;
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// カタログ名から機器のタイプを取得します
        /// equipment_type_settingの設定次第
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <returns>機器タイプ</returns>
        public EquipmentHardwareType GetEquipmentHardwareType(string catalogName, string version)
        {
            // Every path below either assigns a type or throws, so this initial value is only a
            // placeholder.
            EquipmentHardwareType type = EquipmentHardwareType.Recorder;
            // The variable named timeZone holds the equipment type's "Type" info, which is matched
            // case-sensitively against seven fixed strings.
            string timeZone = EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("Type");

            //録画機器
            if ("Recorder".Equals(timeZone))
            {
                type = EquipmentHardwareType.Recorder;
            }
            //エンコーダ
            else if ("Encoder".Equals(timeZone))
            {
                type = EquipmentHardwareType.Encoder;
            }
            //カメラ
            else if ("Camera".Equals(timeZone))
            {
                type = EquipmentHardwareType.Camera;
            }
            //デコーダ
            else if ("Decoder".Equals(timeZone))
            {
                type = EquipmentHardwareType.Decoder;
            }
            //FMサーバ
            else if ("FMServer".Equals(timeZone))
            {
                type = EquipmentHardwareType.FMServer;
            }
            //ネットワークマイク
            else if ("NetworkMic".Equals(timeZone))
            {
                type = EquipmentHardwareType.NetworkMic;
            }
            //POS
            else if ("POS".Equals(timeZone))
            {
                type = EquipmentHardwareType.POS;
            }
            else
            {
                // Any other value, including null, throws ArgumentException with the value in its
                // message.
                throw new ArgumentException(
                "EquipmentType Error type=" + timeZone);
            }

            return type;
        }

        /// <summary>
        /// マイク情報取得（一括取得用）
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="dicMicChannelCh">[o]マイクチャンネルと連携カメラチャンネル</param>
        /// <param name="dicChMicModel">[o]チャンネルとマイクモデルデータ</param>
        public void GetMicInfoDic(EquipmentModel equipment, out SortedList<int, int> dicMicChannelCh,
            out SortedList<int, NetworkMicModel> dicChMicModel)
        {
            // Reads every network mic record from the database and keeps those that point into
            // this equipment. A nonzero return from GetNetworkMicInfoList leaves both outputs
            // empty.
            Collection<NetworkMicModel> networkMicInfoList = new Collection<NetworkMicModel>();
            SortedList<int, int> networkMicInfoDic = new SortedList<int, int>();
            SortedList<int, NetworkMicModel> dicMicInfoList = new SortedList<int, NetworkMicModel>();

            
            if (ASDBRemoteObjectManager.Instance.ASDB.GetNetworkMicInfoList(
                ref networkMicInfoList) == 0)
            {
                foreach (NetworkMicModel item in networkMicInfoList)
                {
                    // The mic's own channel is found by matching NetworkMicId to a CameraId. If
                    // the mic is not in this equipment, the channel stays 0.
                    int equipmentCameraId = 0;
                    foreach (KeyValuePair<int, CameraModel> micItem in equipment.CameraList)
                    {
                        if (item.NetworkMicId == micItem.Value.CameraId)
                        {
                            equipmentCameraId = micItem.Value.ChannelId;
                            break;
                        }
                    }

                    // The linked camera is found by matching LinkageCameraId, and entries are
                    // added only when it is found. A mic with ID 501 on channel 3 linked to camera
                    // ID 502 on channel 1 gives dicMicChannelCh 3→1 and dicChMicModel 1→that
                    // record. For each key the first record wins, and later ones are ignored.
                    foreach (KeyValuePair<int, CameraModel> micItem in equipment.CameraList)
                    {
                        if (item.LinkageCameraId == micItem.Value.CameraId)
                        {
                            if (!networkMicInfoDic.ContainsKey(equipmentCameraId))
                            {
                                networkMicInfoDic.Add(equipmentCameraId, micItem.Value.ChannelId);
                            }

                            // IndexOfKey returns -1 when the key is absent, so this is the same
                            // test as ContainsKey.
                            if (dicMicInfoList.IndexOfKey(micItem.Value.ChannelId) == -1)
                            {
                                dicMicInfoList.Add(micItem.Value.ChannelId, item);
                            }

                            break;
                        }
                    }

                }
            }

            // Both out parameters are assigned on every path, including when the database read
            // fails.
            dicMicChannelCh = networkMicInfoDic;
            dicChMicModel = dicMicInfoList;
        }

        /// <summary>
        /// マイク情報取得
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="dicChMicModel">[o]チャンネルとマイクモデルデータ</param>
        private void GetMicInfoDic(int cameraID, out SortedList<int, NetworkMicModel> dicChMicModel)
        {
            // Looks up the mic linkage for one camera ID. On a zero return the model is stored
            // under NetworkMicStreamMode.First, otherwise the output list is empty.
            NetworkMicModel networkMicModel = new NetworkMicModel();
            SortedList<int, NetworkMicModel> networkMicInfoDic = new SortedList<int, NetworkMicModel>();

            if (ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(cameraID, ref networkMicModel, true) == 0)
            {
                networkMicInfoDic.Add((int)NetworkMicStreamMode.First, networkMicModel);
            }

            dicChMicModel = networkMicInfoDic;
        }

        /// <summary>
        /// PCMOR配信情報取得
        /// </summary>
        /// <param name="dbEquipmentInfo">DBに登録された機器の情報</param>
        /// <returns>チャンネルごとのPCMOR配信情報</returns>
        public SortedList<int, List<PCMORSettingModel>> GetPcMorInfoList(EquipmentModel dbEquipmentInfo)
        {
            // Builds one entry per stored camera, keyed by ChannelId and filled by
            // GetPCMORSettingData for the camera's CameraId, starting from an empty list.
            // ChannelIds must be distinct, because SortedList.Add throws ArgumentException for a
            // duplicate key.
            SortedList<int, List<PCMORSettingModel>> pcMorInfoList = new SortedList<int, List<PCMORSettingModel>>();

            foreach (KeyValuePair<int, CameraModel> cameraInfo in dbEquipmentInfo.CameraList)
            {
                List<PCMORSettingModel> pcMorInfo = new List<PCMORSettingModel>();

                ASDBRemoteObjectManager.Instance.ASDB.GetPCMORSettingData(
                    ref pcMorInfo,
                    cameraInfo.Value.CameraId);

                pcMorInfoList.Add(cameraInfo.Value.ChannelId, pcMorInfo);
            }

            return pcMorInfoList;
        }

        /// <summary>
        /// カメラ情報セット
        /// </summary>
        /// <param name="recorderInfo">機器情報</param>
        /// <param name="item">機器EncIPセレクト画面の機器情報</param>
        /// <param name="camera">カメラ情報</param>
        private void SetCameraData(
            EquipmentModel recorderInfo,
            CameraCatalogInfo item,
            out CameraModel camera)
        {
            // Builds a fresh CameraModel for a camera channel on a recorder. Pan-tilt type and
            // version come from the catalog entry. The rest depends on whether the entry's type
            // uses CapabilityInfo, with parallel logic through CapabilityInfoCommon and
            // CatalogInfoCommon.
            camera = new CameraModel();
            camera.PanTiltType = (int)item.PanTiltType;
            camera.VersionNo = item.Version;
            // A CapabilityInfo of "True" selects lookups by display catalog name. Any other value
            // uses the catalog-based branch further down.
            if (EquipmentManager.Instance.GetEquipmentType(item.CatalogName, item.Version).GetInfo("CapabilityInfo") == "True")
            {
                // CapabilityInfo対象機種の場合
                if (item.CatalogName.Equals(CATALOG_NAME_OTHER) || !DeviceSettingCommon.IsRegistrableCamera(item.DispCatalogName)
                  || !CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName))
                {
                    // 映像取得対象はオートにする
                    camera.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                }
                else
                {
                    // The "other" catalog name, a camera DeviceSettingCommon does not accept, or
                    // one without capability info gets AutoInformation. Otherwise recorders whose
                    // display name contains one of the seven tested fragments are asked whether
                    // they support the camera model, and an unsupported model is logged at WARN
                    // and gets AutoInformation. Remaining cases take _getTarget.
                    if (recorderInfo.DispCatalogName.Contains("ND4") || recorderInfo.DispCatalogName.Contains("NV25") ||
                        recorderInfo.DispCatalogName.Contains("NV3") ||
                        recorderInfo.DispCatalogName.Contains("NX4") || recorderInfo.DispCatalogName.Contains("NX2") ||
                        recorderInfo.DispCatalogName.Contains("NX3") || recorderInfo.DispCatalogName.Contains("NX1"))
                    {
                        // 機種名が録画機器、各接続先
                        if (!RecorderSettingManager.Instance.IsSupportModel(recorderInfo.DispCatalogName,
                            recorderInfo.VersionNo,
                            DeviceSettingCommon.SplitCameraModelName(item.DispCatalogName)))
                        {
                            // The warning names the recorder, its version and the camera display
                            // name. The support check itself uses the camera name as split by
                            // SplitCameraModelName.
                            APLog.PrintEx("Setting", APLog.LogLevel.WARN, recorderInfo.DispCatalogName + " : " + recorderInfo.VersionNo +
                                " : " + item.DispCatalogName + " is not support.");
                            camera.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                        }
                        else
                        {
                            camera.GetTarget = this._getTarget;
                        }
                    }
                    else
                    {
                        camera.GetTarget = this._getTarget;
                    }
                }

                // A jpeg entry always takes the type's default compression. For any other
                // compression, the entry's own type is kept if the capability list contains it,
                // otherwise the default is used. The result is stored in FtpPortNo.
                if (item.CompressType.Equals(Equipments.CompressType.jpeg))
                {
                    camera.FtpPortNo = (int)CapabilityInfoCommon.GetDefaultCompressType(item.DispCatalogName, item.Version);
                }
                else
                {
                    Collection<CompressType> compressCollection
                        = CapabilityInfoCommon.GetCompressTypes(item.DispCatalogName, item.Version);

                    bool comp = false;

                    foreach (CompressType type in compressCollection)
                    {
                        if (type.Equals(item.CompressType))
                        {
                            comp = true;
                            break;
                        }
                    }

                    if (comp.Equals(true))
                    {
                        camera.FtpPortNo = (int)item.CompressType;
                    }
                    else
                    {
                        camera.FtpPortNo = (int)CapabilityInfoCommon.GetDefaultCompressType(item.DispCatalogName, item.Version);
                    }
                }

                // Resolution, frame rate and stream are only chosen for a Compatible target. Mjpeg
                // takes the default resolution and frame rate with stream None. Other compressions
                // take a default stream with resolution None and frame rate NoSelect. Targets
                // other than Compatible leave all three unset.
                if (camera.GetTarget == (int)VideoGetTarget.Compatible)
                {
                    if (camera.FtpPortNo == (int)CompressMode.Mjpeg)
                    {
                        camera.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(
                            item.DispCatalogName,
                            item.Version);

                        camera.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(
                            item.DispCatalogName,
                            item.Version);

                        camera.StreamType = (int)StreamMode.None;
                    }
                    else
                    {
                        camera.ResolutionType = (int)ResolutionMode.None;
                        camera.FrameRate = (float)FrameRateMode.NoSelect;

                        camera.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(
                            item.DispCatalogName,
                            item.Version);
                    }
                }
                else
                {
                    camera.ResolutionType = (int)ResolutionMode.None;
                    camera.FrameRate = (float)FrameRateMode.NoSelect;

                    camera.StreamType = (int)StreamMode.None;
                }

                // A fisheye name with the fisheye function, a 4K2K name with cropping, or a
                // multi-sensor name uses Crop4stream1ch for a nonzero encoder channel and
                // Crop4stream4ch for encoder channel 0. A 4K2K name without cropping uses
                // Crop4stream4ch. Anything else uses No.
                if ((item.CatalogName == ModelDefine.FISHEYE_CAMERA
                        && CapabilityInfoCommon.CheckFishEyeFunction(item.DispCatalogName, item.Version))
                    || (item.CatalogName == ModelDefine.CAMERA_4K2K
                        && CapabilityInfoCommon.CheckCroppingModeFunction(item.DispCatalogName, item.Version))
                    || item.CatalogName == ModelDefine.MULTISENSOR_CAMERA
                    )
                {
                    if (item.EncoderChannel != 0)
                    {
                        camera.FourStreamMode = (int)CompressMode.Crop4stream1ch;
                    }
                    else
                    {
                        camera.FourStreamMode = (int)CompressMode.Crop4stream4ch;
                    }
                }
                else if (item.CatalogName == ModelDefine.CAMERA_4K2K)
                {
                    camera.FourStreamMode = (int)CompressMode.Crop4stream4ch;
                }
                else
                {
                    camera.FourStreamMode = (int)CompressMode.No;
                }
            }
            else
            {
                // CapabilityInfo以外の機種の場合
                if (item.CatalogName.Equals(CATALOG_NAME_OTHER) || !DeviceSettingCommon.IsRegistrableCamera(item.DispCatalogName))
                {
                    // 映像取得対象はオートにする
                    camera.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                }
                else
                {
                    // Same target rule as the capability branch, without the test for existing
                    // capability info. The warning text notes that capability data was not used.
                    if (recorderInfo.DispCatalogName.Contains("ND4") || recorderInfo.DispCatalogName.Contains("NV25") ||
                        recorderInfo.DispCatalogName.Contains("NV3") ||
                        recorderInfo.DispCatalogName.Contains("NX4") || recorderInfo.DispCatalogName.Contains("NX2") ||
                        recorderInfo.DispCatalogName.Contains("NX3") || recorderInfo.DispCatalogName.Contains("NX1"))
                    {
                        if (!RecorderSettingManager.Instance.IsSupportModel(recorderInfo.DispCatalogName,
                            recorderInfo.VersionNo,
                            DeviceSettingCommon.SplitCameraModelName(item.DispCatalogName)))
                        {
                            APLog.PrintEx("Setting", APLog.LogLevel.WARN, recorderInfo.DispCatalogName + " : " + recorderInfo.VersionNo +
                                " : " + item.DispCatalogName + " is not support (not use Capability).");

                            camera.GetTarget = (int)FW.HttpControls.AdvancedSettingData.VideoGetTarget.AutoInformation;
                        }
                        else
                        {
                            camera.GetTarget = this._getTarget;
                        }
                    }
                    else
                    {
                        camera.GetTarget = this._getTarget;
                    }
                }

                // Compression, resolution, frame rate and stream follow the capability branch's
                // rules, but through CatalogInfoCommon keyed by catalog name.
                if (item.CompressType.Equals(Equipments.CompressType.jpeg))
                {
                    camera.FtpPortNo = (int)CatalogInfoCommon.GetDefaultCompressType(item.CatalogName, item.Version);
                }
                else
                {
                    Collection<CompressType> compressCollection
                        = CatalogInfoCommon.GetCompressTypes(item.CatalogName, item.Version);

                    bool comp = false;

                    foreach (CompressType type in compressCollection)
                    {
                        if (type.Equals(item.CompressType))
                        {
                            comp = true;
                            break;
                        }
                    }

                    if (comp.Equals(true))
                    {
                        camera.FtpPortNo = (int)item.CompressType;
                    }
                    else
                    {
                        camera.FtpPortNo = (int)CatalogInfoCommon.GetDefaultCompressType(item.CatalogName, item.Version);
                    }
                }

                if (camera.GetTarget == (int)VideoGetTarget.Compatible)
                {
                    if (camera.FtpPortNo == (int)CompressMode.Mjpeg)
                    {
                        camera.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(
                            item.CatalogName,
                            item.Version);

                        camera.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(
                            item.CatalogName,
                            item.Version);

                        camera.StreamType = (int)StreamMode.None;
                    }
                    else
                    {
                        camera.ResolutionType = (int)ResolutionMode.None;
                        camera.FrameRate = (float)FrameRateMode.NoSelect;

                        camera.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(
                            item.CatalogName,
                            item.Version);
                    }
                }
                else
                {
                    camera.ResolutionType = (int)ResolutionMode.None;
                    camera.FrameRate = (float)FrameRateMode.NoSelect;

                    camera.StreamType = (int)StreamMode.None;
                }

                // Catalog-based types never use a four-stream mode.
                camera.FourStreamMode = (int)CompressMode.No;
            }

            // PCMOR is enabled only on recorders whose catalog name equals one of the two
            // ModelDefine recorder constants tested. On those recorders it also requires a channel
            // that is not Mjpeg, not Crop4stream1ch, not one of the two excluded camera catalog
            // names and not a network mic. Every other case sets it false.
            if (recorderInfo.CatalogName == ModelDefine.ND400 || recorderInfo.CatalogName == ModelDefine.NX400)
            {
                // 録画転送を有効にできる機種とMJPEG形式、機器連携形式以外
                if (
                    (camera.FtpPortNo != (int)CompressMode.Mjpeg
                        && camera.FourStreamMode != (int)CompressMode.Crop4stream1ch
                        && (item.CatalogName != ModelDefine.NT304
                            && item.CatalogName != ModelDefine.NT314
                            && item.CompressType != CompressType.NetworkMic
                        )
                    )
                )
                {
                    camera.PCMOREnableFlag = true;
                }
                else
                {
                    camera.PCMOREnableFlag = false;
                }
            }
            else
            {
                camera.PCMOREnableFlag = false;
            }

            // The learn values follow the global PCMOR frame rate: THIRTY gives 4 and 13, SIX
            // gives 20 and 65, and any other value gives 65 and 65.
            if (PCMORComponent.Instance.PcMorFrameRate == (int)PCMORComponent.PCMORFrameRateMode.THIRTY)
            {
                camera.PCMORInitialLearn = 4;
                camera.PCMORNormalLearn = 13;
            }
            else if (PCMORComponent.Instance.PcMorFrameRate == (int)PCMORComponent.PCMORFrameRateMode.SIX)
            {
                camera.PCMORInitialLearn = 20;
                camera.PCMORNormalLearn = 65;
            }
            else
            {
                camera.PCMORInitialLearn = 65;
                camera.PCMORNormalLearn = 65;
            }
        }

        #endregion
    }
}
