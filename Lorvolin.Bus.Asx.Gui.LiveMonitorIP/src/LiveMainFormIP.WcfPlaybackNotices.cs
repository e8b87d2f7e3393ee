/*
 * Applies notices from the WCF live-IP server to the image area control uiaImageArea and reports
 * image states back to the connected clients. Each handler turns a full-screen area number from
 * the request into a child layout position with FullAreaNoToChildLayoutNo before acting on that
 * area. Handlers that report back build a client data object and send it to every IClient in
 * ServerImpl.Clients from a new thread, logging each client's failure on its own. Several handlers
 * post their work to the UI thread with BeginInvoke, while SvPlayMultiNtyEvent,
 * SvJudgeImaegReqEvent and SvCamCtlJudgeImaegNtyEvent run on the calling thread. The handlers
 * catch exceptions and write them to APLog at Fatal level instead of passing them back to the
 * server.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using OptionFunction = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
	public partial class LiveMainFormIP : Form
	{
        #region [イベントデリゲート定義]
        /// <summary>
        /// 画像要求に対して通知を受信した際に、発火するイベントデリゲート
        /// </summary>
        /// <param name="data"></param>
        public void SvPlayMultiNtyEvent(SvPlayMultiNtyData data)
		{
			// Any exception in the request is caught and logged here and not thrown back to the
			// WCF caller. That includes a null data object or a full-screen number outside
			// data.areaInfo.
			try
            {
                // ログ出力
                APLog.Print("TRACE", APLog.Option0, "[WCF] SvPlayMultiNtyEvent() ");
                // The START and END lines bracket the handler in the WCF log. END is written only
                // when the method runs to its end, not on the early returns or after an exception.
                APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                // On any view index other than 0, every area is stopped and no images are
                // requested. The notice is still consumed.
                if (this._LiveMonitorIPIdx != 0)
                {
                    // 選局画面以外では終了する
                    this.uiaImageArea.StopAllArea();
                    return;
                }

                //画面の分割数を取得
                ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;
                // screenCount starts at 0 so that a negative count in the notice leaves areaCount
                // at 0 and ends the method before any request is built.
                int screenCount = 0;

                #region [画面分割数割り出し]
                int imageCount = 0;
                int areaCount = 0;

                if (data.screenCount >= 0)
                {
                    screenCount = data.screenCount;
                    // The area mode is derived from the raw count from the server, and only then
                    // is screenCount replaced by GetScreenCount's value. That replaced value is
                    // what chooses the areaCount case below, so the two calls must stay in this
                    // order.
                    areaMode = ScreenCntToAreaMode(screenCount);
                    screenCount = GetScreenCount(screenCount);

                    // areaCount is the number of ImageInfo slots to fill, chosen from the view
                    // index and the normalised screen count.
                    switch (_LiveMonitorIPIdx)
                    {
                        case 0:     //選局初期時
                            // The cases here cover screen counts 1 to 16, plus 25, 36, 49 and 64.
                            switch (screenCount)
                            {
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
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                    // For counts 1 to 16 there is one slot per screen, so a screen
                                    // count of 9 gives areaCount 9.
                                    areaCount = screenCount;
                                    break;
                                // Larger layouts request fewer images than screens. 25 and 36 both
                                // give 9, and 49 and 64 both give 16, so a 64-screen layout fills
                                // only 16 slots.
                                case 25:                         //25画面
                                    areaCount = 9;
                                    break;
                                case 36:                         //36画面
                                    areaCount = 9;
                                    break;
                                case 49:                         //49画面    
                                    areaCount = 16;
                                    break;
                                case 64:                         //64画面
                                    areaCount = 16;
                                    break;
                                // Any other count passes through unchanged, so an unlisted count
                                // of 20 would give 20 slots.
                                default:
                                    areaCount = screenCount;
                                    break;
                            }
                            break;
                        case 1:     //画像出力
                            // In this table only 25, 36, 49 and 64 set a count. Every other count
                            // keeps areaCount at 0, which later ends the method without a request.
                            switch (screenCount)
                            {
                                case 25:
                                    areaCount = 6;
                                    break;
                                case 36:
                                    areaCount = 9;
                                    break;
                                case 49:
                                    areaCount = 12;
                                    break;
                                case 64:
                                    areaCount = 16;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 2:     //顔判定
                            // This uses the same table shape as index 1: 25 gives 6, 36 gives 9,
                            // 49 gives 12 and 64 gives 16. Other counts give 0.
                            switch (screenCount)
                            {
                                case 25:
                                    areaCount = 6;
                                    break;
                                case 36:
                                    areaCount = 9;
                                    break;
                                case 49:
                                    areaCount = 12;
                                    break;
                                case 64:
                                    areaCount = 16;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 3:     //トレンド
                            // In this table 25 gives only 4 slots and 49 gives 9. Other counts
                            // give 0.
                            switch (screenCount)
                            {
                                case 25:
                                    areaCount = 4;
                                    break;
                                case 36:
                                    areaCount = 9;
                                    break;
                                case 49:
                                    areaCount = 9;
                                    break;
                                case 64:
                                    areaCount = 16;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }

                //画像要求を行わない
                if (areaCount == 0)
                {
                    // Returning here skips the request and the END log line.
                    return;
                }
                #endregion

                // 結果データを作成
                ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[areaCount];
                // imageCount is the next sequential slot to fill. It also counts how many mapped
                // area numbers have been handled so far.
                imageCount = 0;
                // This walks every full-screen area number below 64.
                // childLayoutNoToFullAreaNo returns -1 for
                // numbers with no place in the current layout, and those numbers are skipped
                // without using a slot.
                for (int i = 0; i < 64; i++)
                {
                    //マルチ画像全画面フォーカス番号からレイアウト番号リストを返す
                    bool flgTrue;
                    int[] layoutNos;
                    // no is the layout number for full-screen number i, or -1. layoutNos is the
                    // list of layout numbers. flgTrue selects which slot-placement rule applies
                    // below.
                    int no = this.childLayoutNoToFullAreaNo(areaMode, i, out layoutNos, out flgTrue);
                    if (no != -1)
                    {
                        // When the notice carries no area info, each mapped slot is blanked: IDs
                        // 0, empty names, and an empty type instead of COMMAND_TYPE_LIVE.
                        if (data.areaInfo.Count > 0)
                        {
                            //入力エリアの場合
                            if (flgTrue == false)
                            {
                                // data.areaInfo is indexed by the full-screen number i, not by the
                                // slot. It therefore needs an entry for every area number the loop
                                // reaches before areaCount slots are used.
                                imageInfo[imageCount].equipmentID = data.areaInfo[i].imageInfo.equipmentID;
                                // Equipment IDs of 0 or below skip the name, type and icon lookups
                                // and get empty or zero values.
                                if (imageInfo[imageCount].equipmentID > 0)
                                {
                                    imageInfo[imageCount].equipmentName = this.GetEquipmentName(imageInfo[imageCount].equipmentID);
                                    imageInfo[imageCount].equipmentType = this.GetEquipmentType(imageInfo[imageCount].equipmentID);
                                    // The icon type is read from the EquipmentManager singleton
                                    // under the key "IconType".
                                    imageInfo[imageCount].iconType = EquipmentManager.Instance.GetInfo(imageInfo[imageCount].equipmentID, "IconType", null);
                                }
                                else
                                {
                                    imageInfo[imageCount].equipmentName = "";
                                    imageInfo[imageCount].equipmentType = 0;
                                    imageInfo[imageCount].iconType = "";
                                }

                                // The camera name and channel are looked up from the camera ID
                                // even when it is 0. This differs from the equipment fields, which
                                // skip the lookup for 0.
                                imageInfo[imageCount].cameraID = data.areaInfo[i].imageInfo.cameraID;
                                imageInfo[imageCount].cameraName = this.GetCameraName(imageInfo[imageCount].cameraID);
                                imageInfo[imageCount].cameraCH = this.GetCameraCh(imageInfo[imageCount].cameraID);
                                imageInfo[imageCount].type = COMMAND_TYPE_LIVE;
                            }
                            else
                            {
                                // In this branch the slot is the position of no inside layoutNos,
                                // not imageCount. With layoutNos {3, 7, 9} and no 7, fcount
                                // becomes 1. If no appears twice the last match wins, and if it is
                                // absent fcount stays 0.
                                int fcount = 0;
                                for (int j = 0; j < layoutNos.Length; j++)
                                {
                                    if (layoutNos[j] == no)
                                    {
                                        fcount = j;
                                    }
                                }
                                // These fields are filled the same way as the sequential branch
                                // above, but written to slot fcount.
                                imageInfo[fcount].equipmentID = data.areaInfo[i].imageInfo.equipmentID;
                                if (imageInfo[fcount].equipmentID > 0)
                                {
                                    imageInfo[fcount].equipmentName = this.GetEquipmentName(imageInfo[fcount].equipmentID);
                                    imageInfo[fcount].equipmentType = this.GetEquipmentType(imageInfo[fcount].equipmentID);
                                    imageInfo[fcount].iconType = EquipmentManager.Instance.GetInfo(imageInfo[fcount].equipmentID, "IconType", null);
                                }
                                else
                                {
                                    imageInfo[fcount].equipmentName = "";
                                    imageInfo[fcount].equipmentType = 0;
                                    imageInfo[fcount].iconType = "";
                                }

                                imageInfo[fcount].cameraID = data.areaInfo[i].imageInfo.cameraID;
                                imageInfo[fcount].cameraName = this.GetCameraName(imageInfo[fcount].cameraID);
                                imageInfo[fcount].cameraCH = this.GetCameraCh(imageInfo[fcount].cameraID);
                                imageInfo[fcount].type = COMMAND_TYPE_LIVE;
                            }
                        }
                        else
                        {
                            // Blank slot for the no-area-info case; it is still counted so that
                            // playback gets areaCount entries.
                            imageInfo[imageCount].equipmentID = 0;
                            imageInfo[imageCount].equipmentName = "";
                            imageInfo[imageCount].equipmentType = 0;
                            imageInfo[imageCount].iconType = "";

                            imageInfo[imageCount].cameraID = 0;
                            imageInfo[imageCount].cameraName = "";
                            imageInfo[imageCount].cameraCH = 0;
                            imageInfo[imageCount].type = "";

                        }

                        // imageCount advances for every mapped number in both branches. The loop
                        // therefore stops after areaCount mapped numbers, even when the slots were
                        // placed by fcount.
                        imageCount++;

                        // Stopping here keeps writes inside the areaCount-long array.
                        if (imageCount >= areaCount) break;
                    }
                }

                // The server sends summer time as an integer flag, where any nonzero value means
                // true.
                bool summertime = false;
                if (data.summertime != 0)
                {
                    summertime = true;
                }
                // Playback starts at the server's play time, interpreted with the notice's time
                // zone and the summer time flag.
                AsDateTime playtime = new AsDateTime(data.playTime, data.timeZone, summertime);

                // A negative selectArea only resets the selected position to 0. SelectFrame and
                // m_focusProc keep their current values.
                if (data.selectArea >= 0)
                {
                    int fullNo = data.selectArea;
                    // Returns the child position of the selected full-screen area in the current
                    // mode, or a negative value when it is not shown.
                    int childLayoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullNo);
                    if (childLayoutNo >= 0)
                    {
                        // When the selected area is visible, the selection frame moves to its
                        // child position, focus handling is switched on, and any surrounding frame
                        // is cleared with the -1 arguments.
                        this.uiaImageArea.SelectFrame = true;
                        this.uiaImageArea.SelectPositon = childLayoutNo;
                        this.m_focusProc = true;
                        this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                    }
                    else
                    {
                        // When the selected area is outside the shown layout, the selection frame
                        // and focus are switched off. AroundFrameInfoSet then tries to mark it
                        // with a surrounding frame, and a -1 result clears that frame instead.
                        this.uiaImageArea.SelectFrame = false;
                        this.uiaImageArea.SelectPositon = 0;
                        this.m_focusProc = false;
                        if (this.AroundFrameInfoSet(areaMode, fullNo, 0, true, 0) == -1)
                        {
                            this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                        }
                    }
                }
                else
                {
                    this.uiaImageArea.SelectPositon = 0;
                }

                // The mode is converted to its IP counterpart for playback. ParentImageCount is
                // set from the original mode first, so the control knows the full layout size
                // before the request starts.
                ImageAreaUC.AreaModeType areaModeIP = AreaModeToAreaModeIP(areaMode);
                uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);
                // ParentImageCountに対してStartPlayIPMultitudeImageの分割数が4の場合にエラーになる問題(Issue-1000052)対応
                uiaImageArea.StartPlayIPMultitudeImage(areaModeIP, imageInfo, playtime, ImageAreaUC.PlayMode.Play);
                // Stream-check flags are cleared after each new multi-image playback starts.
                ClearStreamCheckedFlag();

                //Treaceファイル出力
                APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
            }
			catch (Exception ex)
			{
                // Only the exception message is logged, without the stack trace.
                APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvPlayMultiNtyEvent()" + ex.Message);
			}
		}
        #region 詳細版差分
        /// <summary>
        /// 「再生スケジュール切替」を通知されるイベント
        /// </summary>
        /// <param name="data"></param>
        public void SvPlayTimeNtyEvent(SvPlayTimeNtyData data)
        {
            // BeginInvoke posts the work to the UI thread and returns at once. The posted delegate
            // has its own try, but BeginInvoke itself is outside any try in this method.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    //メソッド開始ログ
                    APLog.Print("TRACE", APLog.Option0, "[WCF] SvPlayTimeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                    // Off view index 0 the notice is ignored. Unlike SvPlayMultiNtyEvent, the
                    // areas are not stopped here.
                    if (this._LiveMonitorIPIdx != 0)
                    {
                        // 選局画面以外では終了する
                        return;
                    }

                    // A null notice only writes the log lines.
                    if (data != null)
                    {
                        AsDateTime asd = null;
                        bool summertime = false;
                        if (data.summertime != 0)
                        {
                            summertime = true;
                        }
                        // The time uses the notice's TimeZone and summer time flag, in the same
                        // way as the play time in SvPlayMultiNtyEvent.
                        asd = new AsDateTime(data.searchTime, data.TimeZone, summertime);
                        uiaImageArea.Playtime = asd;
                    }

                    //メソッド終了ログ
                    APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvPlayTimeNtyEvent()" + ex.Message);
                }
            }));
        }
        #endregion

        /// <summary>
        /// 「検索状態切替通知」を通知されるイベント
        /// </summary>
        /// <param name="data"></param>
        public void SvSearchPlayNtyEvent(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data)
        {
            try
            {
                // The work is posted to the UI thread. This try covers the posting itself, and the
                // posted work has its own.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                    //メソッド開始ログ
                    APLog.Print("TRACE", APLog.Option0, "[WCF] SvSearchPlayNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                    bool summertime = false;
                    // Only Searchplay and LivePlay are handled. Any other type skips to the END
                    // log.
                    switch (type)
                    {
                        case SvSearchPlayNtyData.SearchPlayType.Searchplay:
                            // break leaves the switch rather than the method, so the END line is
                            // still logged.
                            if (this._LiveMonitorIPIdx != 0)
                            {
                                // 選局画面以外では終了する
                                break;
                            }
                            #region Searchplay

                            // The single image is described entirely from the notice. Equipment
                            // and camera names and types are looked up by ID, and no alarm text is
                            // set.
                            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();

                            if (data != null)
                            {
                                imageInfo.equipmentID = data.equipmentID;
                                imageInfo.equipmentName = this.GetEquipmentName(imageInfo.equipmentID);
                                imageInfo.equipmentType = this.GetEquipmentType(imageInfo.equipmentID);
                                imageInfo.cameraCH = data.cameraCH;
                                imageInfo.cameraID = data.cameraID;
                                imageInfo.cameraName = this.GetCameraName(imageInfo.cameraID);
                                imageInfo.type = COMMAND_TYPE_LIVE;
                                imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null);
                                imageInfo.additionImageInfo.alarmMessage = "";
                                imageInfo.getTarget = ImageAreaUC.ImageGetTareget.REAL_USE;
                                // The stream type from the notice is used for playback and is also
                                // reported by SetStreamCheckedFlag below.
                                imageInfo.streamType = data.sdSteramType;

                                AsDateTime searchTime;
                                if (data.summertime != 0)
                                {
                                    summertime = true;
                                }
                                searchTime = new AsDateTime(data.searchTime, data.TimeZone, summertime);
                                // The server's integer status is cast straight to SdSearchStatus,
                                // so a value with no named member passes through unchanged.
                                SdSearchStatus status = (SdSearchStatus)data.sdSearchStatus;

                                // The area is cleared and set to one-area mode before the single
                                // search image starts, so search playback always replaces the
                                // current layout.
                                uiaImageArea.Clear();
                                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                                //ダイアログの表示
                                uiaImageArea.StartPlaySingularImageForSearch(imageInfo, searchTime, status, ImageAreaUC.ImageGetTareget.REAL_USE);

                                SetStreamCheckedFlag(data.sdSteramType);
                            }
                            #endregion
                            break;
                        // LivePlay resumes playback of the current layout at the given time rather
                        // than building a new layout.
                        case SvSearchPlayNtyData.SearchPlayType.LivePlay:

                            // As with the multi-image notice, all areas are stopped off view index
                            // 0.
                            if (this._LiveMonitorIPIdx != 0)
                            {
                                // 選局画面以外ではストリームして終了する
                                this.uiaImageArea.StopAllArea();
                                break;
                            }
                            #region Liveplay

                            if (data != null)
                            {
                                // Face frames are cleared only when the face-recognition option is
                                // licensed, the face-operation command category is allowed,
                                // _LiveMonitorIdx (a different field from _LiveMonitorIPIdx) is
                                // 10, and face detection is not running.
                                if (ConstantManager.OptionList.Contains(OptionFunction.ExpFacerecogOption))
                                {
                                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) && _LiveMonitorIdx == 10)
                                    {
                                        if (!uiaImageArea.FaceDetectStartFlg)
                                        {
                                            uiaImageArea.ClearFaceFrame();
                                        }
                                    }
                                }

                                // The notice's searchTime is treated as local time and converted
                                // to UTC by subtracting the base offset and, when that moment
                                // falls in summer time, one more hour.
                                DateTime localSearchTime = data.searchTime;
                                // The offset is in minutes, and its Hours and Minutes carry the
                                // same sign. +09:00 gives 540, and -03:30 gives -180 + -30 = -210.
                                int ZoneTimeDifferenceMinute = TimeZoneInfo.Local.BaseUtcOffset.Hours * 60 + TimeZoneInfo.Local.BaseUtcOffset.Minutes;
                                bool isSearchTimeDst = TimeZoneInfo.Local.IsDaylightSavingTime(localSearchTime);
                                TimeSpan addTime;
                                if (isSearchTimeDst)
                                {
                                    // A fixed hour is used as the summer time shift, whatever the
                                    // local rule's actual shift is.
                                    addTime = new TimeSpan(1, 0, 0);
                                }
                                else
                                {
                                    addTime = new TimeSpan(0, 0, 0);
                                }
                                // For example, with a +09:00 base offset and no summer time, 12:00
                                // local becomes 03:00 with a zone of 540 minutes and the flag
                                // false.
                                AsDateTime searchTime = new AsDateTime(((localSearchTime) - TimeZoneInfo.Local.BaseUtcOffset - addTime), ZoneTimeDifferenceMinute, isSearchTimeDst);

                                SdSearchStatus status = (SdSearchStatus)data.sdSearchStatus;

                                // A PlayStreamType of 2 plays the sub stream and 1 plays the main
                                // stream. Any other value plays the main stream unless the area
                                // mode is not the enum's zero value and the PlayStreamMode setting
                                // is 1. In that case the type is fixed to 2, so later notices take
                                // the first branch.
                                bool playsub = false;
                                if (uiaImageArea.PlayStreamType == 2)
                                {
                                    playsub = true;
                                }
                                else if (uiaImageArea.PlayStreamType == 1)
                                {
                                    playsub = false;
                                }
                                else
                                {
                                    if (uiaImageArea.AreaMode != 0 && SettingData.Instance.PlayStreamMode == 1)
                                    {
                                        playsub = true;
                                        uiaImageArea.PlayStreamType = 2;
                                    }
                                }

                                // The current areas resume at the converted time with the chosen
                                // stream and status.
                                uiaImageArea.GoToPlay(searchTime, status, playsub);

                                //Serverへストリームチェック通知
                                this.SetStreamCheckedFlag(this.uiaImageArea.PlayStreamType);
                            }
                            #endregion
                            break;
                    }
                    // Reached after either case or an unhandled type. It is skipped only when an
                    // exception occurs.
                    APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvSearchPlayNtyEvent()" + ex.Message);
                    }
                }));
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvSearchPlayNtyEvent()" + ex.Message);
            }

        }

        /// <summary>
        /// 要求側にてカメラ名称変更時に、当該カメラがマルチ画像要求された状態ならば、再要求を促される。
        /// 要求側は当該カメラが再要求不要と判断した場合は、このAPI受理後に再要求を行わない。
        /// </summary>
        /// <param name="data"></param>
        public void SvCamTextNtyEvent(string data)
        {
            // The camera text is applied only while a selection frame is shown; otherwise the
            // notice only writes the log lines.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    //メソッド開始ログ
                    APLog.Print("TRACE", APLog.Option0, "[WCF] SvCamTextNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                    if (uiaImageArea.SelectFrame)
                    {
                        uiaImageArea.SetSelectAreaCameraText(data);
                    }

                    //Treaceファイル出力
                    APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvCamTextNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Synchronous request that returns on the calling thread. result stays false unless the
        /// area mode and number are non-negative and the area maps to a shown child position, in
        /// which case judgeImage holds that position's judged image.
        /// </summary>
        public SvJudgeImaegReqDataRes SvJudgeImaegReqEvent(SvJudgeImaegReqData data)
		{
			SvJudgeImaegReqDataRes resData = new SvJudgeImaegReqDataRes();
            resData.result = false;
            try
            {
                //メソッド開始ログ
                APLog.Print("TRACE", APLog.Option0, "[WCF] SvJudgeImaegReqEvent() ");
                APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullNo = data.selectArea;
				// A negative mode after the cast, or a negative area number, is rejected without a
				// lookup.
				if( (int)areaMode >= 0 && fullNo >= 0 )
				{
					int childLayoutNo = this.FullAreaNoToChildLayoutNo( areaMode , fullNo );
					if( childLayoutNo != -1 )
					{
						resData.result = true;
						resData.judgeImage = this.uiaImageArea.JudgeAcquireImage( childLayoutNo );
					}
					else
					{
						resData.result = false;
					}
				}
				else
				{
					resData.result = false;
				}
			}
			catch (Exception ex)
			{
                APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvJudgeImaegReqEvent()" + ex.Message);
			}
            // The END line is outside the try, so it is also written after an exception. The
            // response is returned either way.
            APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
			return resData;
		}

        /// <summary>
        /// 「1エリア拡大の切替通知」を通知されるイベント
        /// </summary>
        /// <param name="data"></param>
        public void SvChangeRaiseNumberOfAreaEvent(SvChangeRaiseNumberOfAreaData data)
        {
            // resData and the START line are created before the try. The response is sent only
            // while a selection frame is shown.
            this.BeginInvoke(new Action(() =>
            {
                //メソッド開始ログ
                ClChangeRaiseNumberOfAreaData resData = new ClChangeRaiseNumberOfAreaData();
                APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");
                try
                {
                    if (uiaImageArea.SelectFrame)
                    {
                        APLog.Print("TRACE", APLog.Option0, "[WCF] SvChangeRaiseNumberOfAreaEvent() ");

                        ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                        int fullNo = data.selectArea;
                        // When the inputs are negative or the area is not shown, judgeImage and
                        // disioration keep their default values, but the response is still sent to
                        // the clients.
                        if ((int)areaMode >= 0 && fullNo >= 0)
                        {
                            int childLayoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullNo);
                            if (childLayoutNo != -1)
                            {
                                resData.judgeImage = this.uiaImageArea.JudgeAcquireImage(childLayoutNo);
                                resData.disioration = this.uiaImageArea.GetDistortionCorrectionEnable(childLayoutNo);
                            }
                        }

                        // Client notices are sent from a new thread, so the UI thread does not
                        // wait on WCF calls. ServerImpl.Clients is enumerated on that thread after
                        // this delegate has returned.
                        Thread t = new Thread(
                        delegate ()
                        {
                            foreach (IClient pClient in ServerImpl.Clients)
                            {
                                // Each client has its own try, so one client's failure is logged
                                // and the others are still notified.
                                try
                                {
                                    pClient.ClChangeRaiseNumberOfAreaNty(resData);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvChangeRaiseNumberOfAreaEvent()" + ex.Message);
                                }
                            }
                        });
                        t.Start();
                    }
                    //Treaceファイル出力
                    APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvChangeRaiseNumberOfAreaEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 「イメージエンハンス通知」を通知されるイベント
        /// </summary>
        /// <param name="data"></param>
        public void SvGetEnhancementNty(SvGetEnhancementNtyData data)
        {
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    //メソッド開始ログ
                    APLog.Print("TRACE", APLog.Option0, "[WCF] SvGetEnhancementNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                    // The mode and the enable flag are echoed back to the clients unchanged. The
                    // judge fields are added only when they can be determined.
                    ClGetEnhancementNtyData resData = new ClGetEnhancementNtyData();
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    resData.areaMode = data.areaMode;
                    resData.enable = data.enable;
                    int fullNo = data.selectArea;
                    if ((int)areaMode >= 0 && fullNo >= 0)
                    {
                        int childLayoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullNo);
                        if (childLayoutNo != -1)
                        {
                            resData.judgeImage = this.uiaImageArea.JudgeAcquireImage(childLayoutNo);
                        }

                        // The cropping check uses the control's current SelectPositon, not the
                        // childLayoutNo mapped from the notice.
                        uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out IVideoActiveX component);
                        if (component != null)
                        {
                            // Cropping mode is reported only when the component at that position
                            // shows the camera held in _selectCameraID. Otherwise judgeCropping
                            // keeps its default value.
                            if (component.CameraId == _selectCameraID)
                            {
                                resData.judgeCropping = CroppingComponent.Instance.CroppingMode;
                            }
                        }

                        // The response is sent only when the mode and area number are
                        // non-negative, even if the area is not shown. It goes from a new thread,
                        // with each client's failure logged separately.
                        Thread t = new Thread(
                        delegate ()
                        {
                            foreach (IClient pClient in ServerImpl.Clients)
                            {
                                try
                                {
                                    pClient.ClSvGetEnhancementNty(resData);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvGetEnhancementNtyEvent()" + ex.Message);
                                }
                            }
                        }
                        );
                        t.Start();
                    }
                    //Treaceファイル出力
                    APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvGetEnhancementNtyEvent()" + ex.Message);
                }
            }));
        }
        #endregion
        #region [詳細版差分]

        /// <summary>
        /// 「カメラ制御結果判定画像取得通知」イベント
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data)
        {
            // This handler runs on the calling thread, not through BeginInvoke, and reads
            // uiaImageArea directly.
            try
            {
                //メソッド開始ログ
                APLog.Print("TRACE", APLog.Option0, "[WCF] SvCamCtlJudgeImaegNtyEvent() ");
                //通信ログ記録
                APLog.Print("WCF   ←", APLog.Option0, MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullNo = data.selectArea;
                // Clients are notified only when the inputs are non-negative and the area maps to
                // a shown child position. Otherwise nothing is sent.
                if ((int)areaMode >= 0 && fullNo >= 0)
                {
                    int childLayoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullNo);
                    if (childLayoutNo != -1)
                    {
                        ClCamCtlJudgeImaegNtyData resData = new ClCamCtlJudgeImaegNtyData();
                        resData.judgeImage = this.uiaImageArea.JudgeAcquireImage(childLayoutNo);

                        // The caller's method type is passed through unchanged with the judged
                        // image. Sending runs on a new thread, with each client's failure logged
                        // separately.
                        Thread th = new Thread(
                        delegate ()
                        {
                            foreach (IClient pClient in ServerImpl.Clients)
                            {
                                try
                                {
                                    pClient.ClCamCtlJudgeImaegNty(type, resData);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvCamCtlJudgeImaegNtyEvent()" + ex.Message);
                                }
                            }
                        }
                        );
                        th.Start();
                    }
                }
                //Treaceファイル出力
                APLog.Print("WCF   \u3000", APLog.Option0, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.Fatal, "[WCF] " + "SvCamCtlJudgeImaegNtyEvent()" + ex.Message);
            }
        }

        #endregion
    }
}
