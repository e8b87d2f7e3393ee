/*
 * Shared helper logic for the search screens. It fills hour and minute combo boxes in 24-hour or
 * AM/PM notation and preselects an hour by position. It also turns the selected search-result row
 * into an ImageInfo and hands it to a caller-supplied playback delegate. Equipment and camera
 * names are resolved through caller-owned dictionaries that act as caches across calls, and ASDB
 * is queried only when the matching permission command is enabled. SetMarkAtDateTime must fill a
 * combo box before SetDisplaySearchHour selects in it, because the selected index is taken to
 * equal the hour.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using ImageInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// Search関連で流用する共通部品ロジック
    /// </summary>
    public class SearchCommonControl
    {

        #region 定数
        /// <summary>
        /// 12時間制表記の午前・午後
        /// </summary>
        private const string AM = "AM";
        /// <summary>
        /// Prefixes for the 12-hour labels built in SetMarkAtDateTime; hour 7 becomes "AM 7" and
        /// hour 13 becomes "PM 1".
        /// </summary>
        private const string PM = "PM";

        /// <summary>
        /// 実行可能かどうか判断するキー
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = @"EquipmentInfo";
        /// <summary>
        /// Permission key checked by GetCameraName. GetEquipmentType and GetEquipmentName check
        /// COMMAND_TYPE_EQUIPMENTINFO instead.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = @"CameraInfo";
        /// <summary>
        /// Written into ImageInfo.type by SetOneStrokePlayImageInfo for every playback request
        /// built here.
        /// </summary>
        public const string COMMAND_TYPE_LIVE = @"NW";
        /// <summary>
        /// Key passed to EquipmentManager.GetInfo to read the equipment's icon type.
        /// </summary>
        public const string ICON_TYPE = "IconType";

        #endregion

        #region 列挙
        /// <summary>
        /// 検索条件の種類
        /// </summary>
        public enum KindOfSearch : int
        {
            /// <summary>
            /// 検索無し
            /// </summary>
            None = 0,
            /// <summary>
            /// イベント検索
            /// </summary>
            Event,
            /// <summary>
            /// Vmd検索
            /// </summary>
            Vmd,
            /// <summary>
            /// サムネイル検索
            /// </summary>
            Thum
        }

        #endregion

        #region 構造体
        /// <summary>
        /// 再検索情報
        /// </summary>
        public struct ResearchInfomation
        {
            /// <summary>
            /// イベント検索UIの状態
            /// </summary>
            public RECEventSearchPart.EventSearchUnit eventSearchUnit;
            /// <summary>
            /// グループシーケンスNo
            /// </summary>
            public Collection<int> groupSeqNo;
            /// <summary>
            /// マップシーケンスNo
            /// </summary>
            public Collection<int> mapSeqNo;
            /// <summary>
            /// イベント検索条件
            /// </summary>
            public SearchCondition eventSearchCondition;
            /// <summary>
            /// イベント検索対象カメラ情報
            /// </summary>
            public SearchTargetEquipmentInfoCollection eventSearchTargetCollection;
            /// <summary>
            /// VMD検索条件
            /// </summary>
            public SearchCondition vmdSearchCondition;
            /// <summary>
            /// VMD検索対象カメラ情報
            /// </summary>
            public SearchTargetEquipmentInfoCollection vmdSearchTargetCollection;
            /// <summary>
            /// サムネイル検索条件
            /// </summary>
            public SearchCondition thumbnailSearchCondition;
            /// <summary>
            /// サムネイル検索対象カメラ情報
            /// </summary>
            public SearchTargetEquipmentInfoCollection thumbnailSearchTargetCollection;
            /// <summary>
            /// 検索種別
            /// </summary>
            public SearchCommonControl.KindOfSearch searchType;
            /// <summary>
            /// 選択したタブを保持する
            /// </summary>
            public Collection<int> selectedHierarchy;

        }
        #endregion

        #region デリゲート
        /// <summary>
        /// 再生処理用
        /// </summary>
        public delegate void StartPlayEvent(ImageInfo imageinfo, AsDateTime playTime, SdSearchStatus sdSearchStatus, bool writeLog);

        /// <summary>
        /// 他PP使用していた場合ポップアップを表示後の他PP停止用
        /// </summary>
        public delegate void StopElseImageAreaEvent();
        #endregion

        #region プロパティ
        /// <summary>
        /// 共通データ
        /// </summary>
        private OperationContentData _commonData = new OperationContentData();

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 「検索予定時刻」項目に初期値を設定する。
        /// </summary>
        public void SetDisplaySearchHour(ComboBox cb, DateTime dt)
        {
            // Hour h selects index h, which assumes the box holds 24 hour entries in the order
            // SetMarkAtDateTime adds them. For example, 15:40 selects index 15, shown as 15 in
            // 24-hour mode or "PM 3" in 12-hour mode. DateTime.Hour is always 0 to 23, so every
            // possible value has a case.
            switch (Convert.ToInt32(dt.Hour))
            {
                case 0:
                    cb.SelectedIndex = 0;
                    break;
                case 1:
                    cb.SelectedIndex = 1;
                    break;
                case 2:
                    cb.SelectedIndex = 2;
                    break;
                case 3:
                    cb.SelectedIndex = 3;
                    break;
                case 4:
                    cb.SelectedIndex = 4;
                    break;
                case 5:
                    cb.SelectedIndex = 5;
                    break;
                case 6:
                    cb.SelectedIndex = 6;
                    break;
                case 7:
                    cb.SelectedIndex = 7;
                    break;
                case 8:
                    cb.SelectedIndex = 8;
                    break;
                case 9:
                    cb.SelectedIndex = 9;
                    break;
                case 10:
                    cb.SelectedIndex = 10;
                    break;
                case 11:
                    cb.SelectedIndex = 11;
                    break;
                case 12:
                    cb.SelectedIndex = 12;
                    break;
                case 13:
                    cb.SelectedIndex = 13;
                    break;
                case 14:
                    cb.SelectedIndex = 14;
                    break;
                case 15:
                    cb.SelectedIndex = 15;
                    break;
                case 16:
                    cb.SelectedIndex = 16;
                    break;
                case 17:
                    cb.SelectedIndex = 17;
                    break;
                case 18:
                    cb.SelectedIndex = 18;
                    break;
                case 19:
                    cb.SelectedIndex = 19;
                    break;
                case 20:
                    cb.SelectedIndex = 20;
                    break;
                case 21:
                    cb.SelectedIndex = 21;
                    break;
                case 22:
                    cb.SelectedIndex = 22;
                    break;
                case 23:
                    cb.SelectedIndex = 23;
                    break;
            } 
        }

        /// <summary>
        /// 時刻の時間に値をセットする
        /// </summary>
        public void SetMarkAtDateTime(ComboBox StartHourCmbBox, ComboBox EndHourCmbBox,
                                        ComboBox StartTimeCmbBox, ComboBox EndTimeCmbBox)
        {
            // Each box is cleared first, so calling the method again does not duplicate items. Any
            // box passed as null is skipped, so callers can fill only some of them.
            if ( StartHourCmbBox != null )
                StartHourCmbBox.Items.Clear();

            if ( EndHourCmbBox != null )
                EndHourCmbBox.Items.Clear();

            if ( StartTimeCmbBox != null )
                StartTimeCmbBox.Items.Clear();

            if ( EndTimeCmbBox != null )
                EndTimeCmbBox.Items.Clear();

            //24時間制表記
            if (RegistryAssistant.Instance.TimeNotation)
            {
                // In 24-hour mode the items are the ints 0 to 23, so each item's index equals its
                // hour.
                for (int i = 0; i < 24; i++)
                {
                    if ( StartHourCmbBox != null )
                        StartHourCmbBox.Items.Add(i);

                    if ( EndHourCmbBox != null )
                        EndHourCmbBox.Items.Add(i);
                }
            }
            else
            {
                //12時間制表記（AM/PM）
                for (int i = 0; i < 24; i++)
                {
                    // In 12-hour mode the items are strings but stay in hour order, so the index
                    // still equals the 24-hour value. Code that reads the choice back by
                    // SelectedIndex works in both modes, while the item itself is an int in one
                    // mode and a string in the other.
                    switch (i)
                    {
                        // Midnight is shown as "AM 12", not "AM 0".
                        case 0:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add("AM 12");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("AM 12");
                            break;
                        // Hours 1 to 11 are built by concatenation; i = 9 gives "AM 9".
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(AM + " " + i);
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add(AM + " " + i);
                            break;
                        // Noon is "PM 12", so index 12 reads as 12 o'clock in both notations.
                        case 12:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "12");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 12");
                            break;
                        // Hours 13 to 23 use literal text equal to the hour minus 12; i = 20 gives
                        // "PM 8".
                        case 13:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "1");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 1");
                            break;
                        case 14:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "2");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 2");
                            break;
                        case 15:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "3");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 3");
                            break;
                        case 16:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "4");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 4");
                            break;
                        case 17:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "5");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 5");
                            break;
                        case 18:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "6");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 6");
                            break;
                        case 19:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "7");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 7");
                            break;
                        case 20:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "8");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 8");
                            break;
                        case 21:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "9");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 9");
                            break;
                        case 22:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "10");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 10");
                            break;
                        case 23:
                            if (StartHourCmbBox != null)
                                StartHourCmbBox.Items.Add(PM + " " + "11");
                            if (EndHourCmbBox != null)
                                EndHourCmbBox.Items.Add("PM 11");
                            break;
                    }
                }
            }

            // Sixty minute entries, with index equal to the minute. Minutes 0 to 9 are added as
            // zero-padded strings "00" to "09", and 10 to 59 as ints, so the item types are mixed.
            for (int i = 0; i < 60; i++)
            {
                if (i < 10)
                {
                    if (StartTimeCmbBox != null)
                        StartTimeCmbBox.Items.Add("0" + i);

                    if (EndTimeCmbBox != null)
                        EndTimeCmbBox.Items.Add("0" + i);
                }
                else
                {
                    if (StartTimeCmbBox != null)
                        StartTimeCmbBox.Items.Add(i);

                    if (EndTimeCmbBox != null)
                        EndTimeCmbBox.Items.Add(i);
                }
            }
        }


        /// <summary>
        /// 下部の表示を設定する
        /// </summary>
        public void SetOneStrokePlayImageInfo(DataGrid SearchListDataGrid,
                                                StartPlayEvent StartPlay,
                                                Dictionary<int, string> EquipmentNameDictionary,
                                                Dictionary<int, string> CameraNameDictionary)
        {
            //ダブルクリックで再生
            SearchListViewItemViewModel item = (SearchListViewItemViewModel)SearchListDataGrid.SelectedItem;
            //ダブルクリックで再生
            ImageInfo info = new ImageInfo();

            //主な必要データのみのImageInfoを作成しOneStrokePlayに渡す（その後dioの初期化と呼ばれる事がないのでinfoを作る際にidとか入れておく必要がある）
            info.equipmentID = item.EquipmentID;
            // Names come through the caller's dictionaries, which GetEquipmentName and
            // GetCameraName fill on the first successful lookup. Later plays of the same equipment
            // or camera then skip ASDB.
            info.equipmentName = GetEquipmentName(item.EquipmentID, EquipmentNameDictionary);
            // The type is not cached, so every play makes a fresh permission check and ASDB query.
            // The result is -1 when either one fails.
            info.equipmentType = GetEquipmentType(item.EquipmentID);

            //これの為にimageInfoにダブルクリックしたカメラの番号を保持したグリッドを渡す
            info.cameraCH = item.ChannelId;

            // The camera ID and channel are copied directly from the row, since nothing else fills
            // them in later.
            info.cameraID = item.CameraID;
            info.cameraName = GetCameraName(item.CameraID, CameraNameDictionary);

            // The type is set to the constant "NW" while isLive is set to false below. The
            // playback target is the row's recorded time, not live video.
            info.type = COMMAND_TYPE_LIVE;
            // The icon type is read from EquipmentManager by equipment ID under the "IconType"
            // key.
            info.iconType = EquipmentManager.Instance.GetInfo(item.EquipmentID, ICON_TYPE, null);
            info.additionImageInfo.alarmMessage = "";
            info.getTarget = 0;
            // The stream defaults to 1. Only the exact text "Stream 2", as produced by
            // GetSearchStreamType(2), selects stream 2. The texts "", "Stream 1" and any other
            // value all give 1.
            int tid = 1;
            if (item.Stream.Equals("Stream 2"))
            {
                tid = 2;
            }
            info.streamType = tid;
            info.isLive = false;

            //操作ログの記録
            OperationLogWriter.Write("OPE_LOG_EVENT_SERCH_PLAY", info.equipmentID, info.cameraID, "OPE_LOG_FORMNAME_MAIN");

            //SD検索の結果から再生する場合は、SD検索を行う
            SdSearchStatus sdSearchStatus = SdSearchStatus.NotSdSearch;
            // An exact "SD" event name marks the play as coming from an SD search, so the delegate
            // receives IsSdSearch. Any other name gives NotSdSearch.
            if (item.EventName.Equals("SD"))
            {
                sdSearchStatus = SdSearchStatus.IsSdSearch;
            }

            //再生開始対象の日時、フレームレートはリストアイテムの選択時に取得した値を使用する
            AsDateTime playTime = new AsDateTime(item.DateTime);

            //再生処理へ
            StartPlay(info, playTime, sdSearchStatus, false);
            return;
        }

        /// <summary>
        /// 機器の機器種別を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器のタイプ</returns>
        public int GetEquipmentType(int equipmentId)
        {
            CommandInfo command;
            // The permission is queried on every call. A null command or a status other than
            // Enabled skips the lookup and returns -1.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out command);
            if (command != null
                && command.CommandStatus == CommandStatus.Enabled)
            {
                //取得結果を格納して返却
                EquipmentModel getEquipmentModel = null;
                // An equipment ID of 0 is never looked up and falls through to -1.
                if (equipmentId != 0)
                {
                    // A zero return from GetEquipmentInfo is treated as success. Any other value
                    // falls through to -1.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref getEquipmentModel) == 0)
                    {
                        return getEquipmentModel.EquipmentType;
                    }
                }
            }

            // -1 means no type, covering no permission, ID 0 and a failed ASDB lookup.
            return -1;//無し
        }



        /// <summary>
        /// 機器名称を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器名称</returns>
        public string GetEquipmentName(int equipmentId,Dictionary<int, string> EquipmentNameDictionary)
        {
            // A cache hit returns before any permission check. A name cached earlier is therefore
            // returned even if the EquipmentInfo command is no longer enabled.
            if (EquipmentNameDictionary.ContainsKey(equipmentId))
                return EquipmentNameDictionary[equipmentId];

            CommandInfo command;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out command);
            if (command != null
                && command.CommandStatus == CommandStatus.Enabled)
            {
                //取得結果を格納して返却
                EquipmentModel getEquipmentModel = null;
                // Unlike GetEquipmentType, an ID of 0 is not filtered out here and is passed to
                // ASDB.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref getEquipmentModel) == 0)
                {
                    // Add is reached only after ContainsKey was false for this ID, so a single
                    // caller never adds the same key twice.
                    EquipmentNameDictionary.Add(equipmentId, getEquipmentModel.EquipmentName);
                    return getEquipmentModel.EquipmentName;
                }
            }
            // Failures return an empty string and are not cached, so the next call for the same ID
            // queries ASDB again.
            return "";
        }

        /// <summary>
        /// カメラ名称を取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラ名称</returns>
        public string GetCameraName(int cameraId, Dictionary<int, string> CameraNameDictionary)
        {

            // A cached camera name is returned before any permission check, just as in
            // GetEquipmentName.
            if (CameraNameDictionary.ContainsKey(cameraId))
                return CameraNameDictionary[cameraId];

            CommandInfo command;
            // Gated on the CameraInfo command, not the EquipmentInfo command used for equipment
            // lookups.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out command);
            if (command != null
                && command.CommandStatus == CommandStatus.Enabled)
            {
                //取得結果を格納して返却
                CameraModel getCameraModel = null;
                // A camera ID of 0 is skipped and yields "". This differs from GetEquipmentName,
                // which queries ID 0.
                if (cameraId != 0)
                {
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref getCameraModel) == 0)
                    {
                        // Only successful lookups are cached; an empty result leaves the
                        // dictionary unchanged, so the next call retries ASDB.
                        CameraNameDictionary.Add(cameraId, getCameraModel.CameraName);
                        return getCameraModel.CameraName;
                    }
                }
            }
            // An empty string covers a missing permission, ID 0 and a failed ASDB lookup alike.
            return "";
        }

        /// <summary>
        /// 検索結果を取得するメソッド
        /// </summary>
        /// <returns></returns>
        public void GetSearchResult(SearchManager searchManager,SearchResultCollection TempSearchResultItems)
        {
            // Results are always requested for search ID 0.
            SearchResultItem[] result = searchManager.GetSearchResult(0/*検索ID*/);

            // The lock is taken on the target collection itself, so this append is serialized with
            // any other code that locks the same object. Items are appended without clearing, so
            // repeated calls accumulate results.
            lock (TempSearchResultItems)
            {
                // Items are added in the order SearchManager returned them.
                foreach (var item in result)
                {
                    TempSearchResultItems.Add(item);
                }
            }
        }


        /// <summary>
        /// 検索結果のTextExistenceに対する表示文字列オブジェクトを作る
        /// </summary>
        /// <param name="textExistence"></param>
        /// <returns></returns>
        public string GetSearchTextExistence(int textExistence)
        {
            // 0 maps to the "none" resource string and 1 to the "present" string. Code 2 and any
            // other value give an empty string, so unknown codes display blank.
            switch (textExistence)
            {
                //なし
                case 0:
                    return MainAPResource.MF_SEARCH_TEXT_NONE;
                //有り
                case 1:
                    return MainAPResource.MF_SEARCH_TEXT_HAVE;
                //対象外
                case 2:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 検索結果のストリームに対する表示文字列オブジェクトを作る
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public string GetSearchStreamType(int stream)
        {

            // 0 and unknown values give "". 1 and 2 give "Stream 1" and "Stream 2", the exact
            // texts that SetOneStrokePlayImageInfo compares against when choosing stream 2.
            switch (stream)
            {
                //stream1のみ
                case 0:
                    return "";
                //stream１
                case 1:
                    return "Stream 1";
                //stream2
                case 2:
                    return "Stream 2";
                default:
                    return "";
            }
        }


        #endregion

    }
}
