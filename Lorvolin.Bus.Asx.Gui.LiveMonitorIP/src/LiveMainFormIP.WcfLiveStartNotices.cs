/*
 * Receives display and playback notifications from the service side and turns them into calls on
 * the image area control uiaImageArea and on the form's menus. Some callbacks, mainly the display
 * ones, hand their work to the UI thread with BeginInvoke and return at once. Others, such as the
 * alarm-frame clear, sequence-mode, group, sequence and audio callbacks, do their work directly in
 * the call. A central path converts an incoming layout mode and area number into the control's own
 * layout and slot positions through helpers such as AreaModeToAreaModeIP, AreaModeToScreenCnt and
 * FullAreaNoToChildLayoutNo, then starts live or sequence playback. Form fields such as
 * oldAreaMode, m_focusProc, _fullScreenMode and _LiveMonitorIPIdx carry state between callbacks.
 * The private helpers read configuration and maintenance settings to decide whether two menu items
 * are visible and how they are first checked.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using SvImageInfoNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvImageInfoNtyData;
using SvStartLiveNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvLiveStartNtyData;
using SvSetFrameNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvAlarmFrameNtyData;
using SvClearFrameNTyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvClearFrameNtyData;
using SvSetSeqModeNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSetSeqModeNtyData;
using SvSetDisplayScaleNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSetDisplayScaleNtyData;
using SvSetStartGroupNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSetStartGroupNtyData;
using SvSetStartSequenceNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSetStartSequenceNtyData;
using SvAudioStopNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvAudioStopNtyData;
using SvSetCipherKeyNtyData = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvSetCipherKeyNtyData;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using System.Collections.Concurrent;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region コールバックメソッド

        /// <summary>全画面表示停止通知I/Fコールバック</summary>
        /// <param name="val">表示分割パターン</param>
        public void SvStopAllAreaNtyEvent(Int32 val)
        {
            // 2013/01/09 イベント受信直後、即座にコールバックを終えるべくUIスレッドのイベントキューにキューに追加
            this.BeginInvoke(new Action(() =>
            {
                // This try sits inside the queued action, so it catches exceptions raised later on
                // the UI thread, after the callback has already returned. It logs only the message
                // text and then drops the exception.
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] StopAllAreaNotifyEvent() " + val);
                    APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                    // A positive value names a layout. The control's areas are stopped only when
                    // that layout, once converted, differs from the control's current AreaMode, so
                    // an unchanged layout keeps playing. Zero or a negative value stops all areas
                    // with no comparison.
                    if(0 < val)
                    {
                        // The cast has no range check, so a number that matches no AreaModeType
                        // member still passes through to the conversion.
                        AreaModeType areaMode = (AreaModeType)val;

                        // Converting first means the comparison below sees two values from the
                        // same set of modes as uiaImageArea.AreaMode.
                        AreaModeType areaModeIP = AreaModeToAreaModeIP(areaMode);   // ASM900フレームレートモード=>ASM800フレームレートモード

                        if(uiaImageArea.AreaMode != areaModeIP)
                        {
                            uiaImageArea.StopAllArea();
                        }
                    }
                    else
                    {
                        uiaImageArea.StopAllArea();
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch(Exception err)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvStopAllAreaNtyEvent()" + err.Message); // ソースを取得
                }
            }));
        }

        /// <summary>画像情報通知I/Fコールバック</summary>
        /// <param name="data">画像情報通知データ</param>
        public void SvImageInfoNtyEvent(SvImageInfoNtyData data)
        {
            // The queued action captures data and reads its fields only when the UI thread runs
            // it. The whole layout rebuild therefore happens in one UI-thread turn.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvImageInfoNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                    // OneMode is the fallback used when data.areaMode is negative.
                    AreaModeType areaMode = AreaModeType.OneMode; // 変数：設定対象の表示方法

                    int equipmentId = 0; // 変数：エリア配置場所の設備ID
                    int cameraId = 0;    // 変数：エリア配置場所のカメラID

                    // sequence and speedUp stay 0 unless the matching data fields are zero or
                    // more. A negative field therefore acts as "off" further down.
                    int sequence = 0;   // シーケンス周期
                    int speedUp = 0;    // 高速シーケンス設定

                    //--- バグNo.6100対応 2014/08/26 --->
                    uiaImageArea.ASR500PanTiltReset();
                    //<--- バグNo.6100対応 2014/08/26 ---<

                    areaMode = AreaModeType.OneMode;

                    // Zero counts as a valid layout number here. Only negative values keep the
                    // OneMode fallback.
                    if (0 <= data.areaMode)
                    {
                        areaMode = (AreaModeType)data.areaMode;
                    }

                    // On a monitor whose _LiveMonitorIPIdx is not 0, only the 25-, 36-, 49- and
                    // 64-area layouts go on to the rebuild. Any other layout clears the screen and
                    // returns early. That early return skips the oldAreaMode update and the
                    // ASR500PanTiltSet call at the end of the method.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        if ((areaMode != AreaModeType.TwentyFiveMode) // ASM900でリサイズ表示の25分割時は処理を続行
                         && (areaMode != AreaModeType.ThirtySixMode)  // ASM900でリサイズ表示の36分割時は処理を続行
                         && (areaMode != AreaModeType.FortyNineMode)  // ASM900でリサイズ表示の49分割時は処理を続行
                         && (areaMode != AreaModeType.SixtyFourMode)) // ASM900でリサイズ表示の64分割時は処理を続行
                        {
                            uiaImageArea.StopAllArea();
                            uiaImageArea.SelectFrame = false;

                            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), Idx=" + _LiveMonitorIPIdx.ToString());

                            uiaImageArea.SelectPositon = 0;
                            // This count comes from the unconverted areaMode, not the converted
                            // mode used for the slots below.
                            uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode); // ASM800用フレームレートモード画面数
                            m_focusProc = false;
                            return;
                        }
                    }

                    //画像エリア設定
                    AreaModeType areaModeIP = AreaModeToAreaModeIP(areaMode);   // ASM900フレームレートモード=>ASM800フレームレートモード

                    // screenCnt sets the size of the slot array and the number of slots the loop
                    // fills before it stops.
                    int screenCnt = AreaModeToScreenCnt(areaModeIP); // ASM800用フレームレートモード画面数


                    // ASM800向け画面配置データの作成
                    ImageInfo[] my_imageInfo = new ImageInfo[screenCnt];

                    // image_idx is the next slot to fill in order. It moves forward once for every
                    // layout number that maps to an area, whether that slot gets a camera, an
                    // empty image, or is written through the holdNo path.
                    int image_idx = 0;
                    // The loop walks every layout number below 64,
                    // but only numbers that map to an area fill a slot. It stops as soon as
                    // screenCnt slots are filled, so layout numbers past that point are never
                    // read.
                    for (Int32 k = 0; k < 64; k++)
                    {
                        // Both values are outputs of childLayoutNoToFullAreaNo. addHoldImage picks
                        // the duplicate-layout branch, and holdNo lists the area numbers whose
                        // slots that branch addresses.
                        bool addHoldImage = false;
                        int[] holdNo;

                        // ASM900の配置番号→ASM800での配置番号に対応する配置番号に変換
                        // 返却値は重畳情報保持対象の配置番号一覧
                        int imageNo = childLayoutNoToFullAreaNo(areaMode, k, out holdNo, out addHoldImage);

                        // 配置対象のエリアが存在する場合
                        if (imageNo != -1)
                        {
                            // The index comes from the mapping helper and is not checked against
                            // data.area here. An index out of range throws, and the catch at the
                            // end of the action logs it.
                            ImageAreaInfoData tmp_imageAreaInfo = data.area[imageNo];

                            // A negative equipment ID selects the empty-image branch. An ID of
                            // exactly 0 still goes through this branch with its camera and type
                            // data, but gets empty equipment fields because only IDs above 0 are
                            // looked up.
                            if (tmp_imageAreaInfo.equipmentID >= 0)   // 設備IDが負数以外の場合。
                            {
                                // These are reset on every pass so a previous area's IDs never
                                // leak into this slot.
                                equipmentId = 0;
                                cameraId = 0;
                                int getTarget = 0;
                                string type = "";
                                string alarmMessage = "";
                                int width = tmp_imageAreaInfo.width;
                                int height = tmp_imageAreaInfo.height;
                                int locationX = tmp_imageAreaInfo.locationX;
                                int locationY = tmp_imageAreaInfo.locationY;

                                equipmentId = tmp_imageAreaInfo.equipmentID;
                                cameraId = tmp_imageAreaInfo.cameraID;
                                getTarget = tmp_imageAreaInfo.getTarget;
                                type = tmp_imageAreaInfo.type;
                                alarmMessage = tmp_imageAreaInfo.alarmMessage;

                                // 配置場所が重複レイアウトでない場合
                                if (!addHoldImage)
                                {
                                    // ASM800向け画面配置データに設定
                                    my_imageInfo[image_idx].equipmentID = equipmentId;
                                    // Only positive IDs are looked up in the equipment data. Zero
                                    // gets an empty name, type 0 and an empty icon type.
                                    if (equipmentId > 0)
                                    {
                                        my_imageInfo[image_idx].equipmentName = GetEquipmentName(equipmentId);
                                        my_imageInfo[image_idx].equipmentType = GetEquipmentType(equipmentId);
                                        my_imageInfo[image_idx].iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType");
                                    }
                                    else
                                    {
                                        my_imageInfo[image_idx].equipmentName = "";
                                        my_imageInfo[image_idx].equipmentType = 0;
                                        my_imageInfo[image_idx].iconType = "";
                                    }
                                    my_imageInfo[image_idx].cameraID = cameraId;
                                    my_imageInfo[image_idx].cameraName = GetCameraName(cameraId);
                                    my_imageInfo[image_idx].cameraCH = GetCameraCh(cameraId);
                                    my_imageInfo[image_idx].getTarget = getTarget;
                                    my_imageInfo[image_idx].type = type;
                                    my_imageInfo[image_idx].additionImageInfo.alarmMessage = alarmMessage;
                                }
                                else // 重複レイアウト
                                {
                                    // The slot is the position of imageNo inside holdNo, not
                                    // image_idx. For example, holdNo {3, 7} with imageNo 7 writes
                                    // slot 1. With no match, iImageNo stays 0 and slot 0 is
                                    // written. With repeated matches, the last one wins.
                                    int iImageNo = 0;
                                    for (int kk = 0; kk < holdNo.Length; kk++)
                                    {
                                        if (holdNo[kk] == imageNo)
                                        {
                                            iImageNo = kk;
                                        }
                                    }
                                    // ASM900設備ID
                                    my_imageInfo[iImageNo].equipmentID = equipmentId;

                                    // ASM900用情報を設定
                                    if (equipmentId > 0)
                                    {
                                        my_imageInfo[iImageNo].equipmentName = GetEquipmentName(equipmentId);

                                        my_imageInfo[iImageNo].equipmentType = GetEquipmentType(equipmentId);
                                        my_imageInfo[iImageNo].iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType");
                                    }
                                    else
                                    {
                                        my_imageInfo[iImageNo].equipmentName = "";

                                        my_imageInfo[iImageNo].equipmentType = 0;
                                        my_imageInfo[iImageNo].iconType = "";
                                    }
                                    // ASM900カメラID
                                    my_imageInfo[iImageNo].cameraID = cameraId;
                                    my_imageInfo[iImageNo].cameraName = GetCameraName(cameraId);
                                    my_imageInfo[iImageNo].cameraCH = GetCameraCh(cameraId);
                                    my_imageInfo[iImageNo].getTarget = getTarget;
                                    my_imageInfo[iImageNo].type = type;
                                    my_imageInfo[iImageNo].additionImageInfo.alarmMessage = alarmMessage;
                                }
                            }
                            else  // 空画像を表示する場合
                            {
                                // ASM800へ空画像を表示する情報を設定
                                my_imageInfo[image_idx].equipmentID = 0;
                                my_imageInfo[image_idx].equipmentName = "";
                                my_imageInfo[image_idx].equipmentType = 0;
                                my_imageInfo[image_idx].iconType = "";
                                my_imageInfo[image_idx].cameraID = 0;
                                my_imageInfo[image_idx].cameraName = "";
                                my_imageInfo[image_idx].cameraCH = 0;
                                my_imageInfo[image_idx].getTarget = 0;
                                my_imageInfo[image_idx].type = "";
                                my_imageInfo[image_idx].additionImageInfo.alarmMessage = "";
                            }

                            //次のエリアへ
                            ++image_idx;

                            // 設定済みの場合
                            if (image_idx >= screenCnt)
                            {
                                // Once screenCnt slots are filled, the remaining layout numbers
                                // are not read.
                                break;
                            }
                        }
                    }
                    // 選択フレームの取得
                    if (0 <= data.selectArea)
                    {
                        // This first pass sets the selected position before playback is started
                        // below. A later pass after the start call decides the selection-frame
                        // flags and focus.
                        int seq = data.selectArea;

                        // A negative result means the selected area has no slot in the current
                        // layout, so the position falls back to 0 and focus handling is turned
                        // off.
                        int tmp_childseq = FullAreaNoToChildLayoutNo(areaMode, seq); // 選択フレームがASM800で配置可能かの確認のために
                        // Monutor内部での配置位置に対応するASM800での配置位置の算出
                        if (tmp_childseq >= 0)
                        {
                            //UI領域配置
                            uiaImageArea.SelectPositon = tmp_childseq;
                        }
                        else
                        {
                            //UI領域配置
                            uiaImageArea.SelectPositon = 0;
                            m_focusProc = false;
                        }
                    }
                    else
                    {
                        // With no selected area, the position is reset to 0 but m_focusProc is
                        // left as it was.
                        uiaImageArea.SelectPositon = 0;
                    }

                    // スピードアップ
                    if (data.speedUp >= 0)
                    {
                        // Only zero or more is copied, so a negative speedUp leaves 0 and the
                        // speed-up path below cannot be taken.
                        speedUp = data.speedUp;
                    }

                    // 監視モニター制御エリア用の親画像領域数設定
                    // （ASM900データ範囲日時シーケンス在り用として使用されてる）
                    uiaImageArea.ParentImageCount = ChangesParentAreaMode(areaMode);
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false)");

                    // The speed-up start is used only when speedUp is positive and the control is
                    // already showing the converted layout. Every other case goes through the full
                    // start with the control hidden first.
                    if ((0 < speedUp) && (uiaImageArea.AreaMode == areaModeIP))
                    {
                        uiaImageArea.StartLiveIPMultiForSequenceSpeedup(areaModeIP, my_imageInfo);
                    }
                    else
                    {
                        uiaImageArea.Visible = false;
                        // resize becomes true only when both the new and the previous layout have
                        // at most 16 screens and data.sequence is not -1. For example, going from
                        // 9 to 16 screens with sequence 0 sets it. Going to 25 screens does not. A
                        // sequence value of -2 also sets it, even though sequence itself stays 0.
                        bool resize = false;
                        //--- No.4353対策 2013/04/23 --->
                        int currentScreenCnt = AreaModeToScreenCnt(areaMode);
                        int oldScreenCnt = AreaModeToScreenCnt(oldAreaMode);
                        if ((currentScreenCnt <= 16) && oldScreenCnt <= 16)
                        {
                            if (data.sequence != -1)
                            {
                                resize = true;
                            }
                        }
                        //<--- No.4353対策 2013/04/23 ---<

                        if (data.sequence >= 0)
                        {
                            // Negative sequence values other than -1 are ignored here, so only a
                            // positive value selects sequence playback.
                            sequence = data.sequence;
                        }

                        if (sequence > 0)
                        {
                            uiaImageArea.StartLiveIPMultitudeImage(areaModeIP, my_imageInfo, resize, true); // シーケンス再生
                        }
                        else
                        {
                            uiaImageArea.StartLiveIPMultitudeImage(areaModeIP, my_imageInfo, resize, false); // ライブ再生
                        }
                    }

                    // The unconverted mode is stored, and the next call compares screen counts
                    // against it. The early return above never reaches this line.
                    oldAreaMode = areaMode;

                    my_imageInfo.Initialize();
                    my_imageInfo = null;

                    // Monitor内部での配置場所に対応するASM800での配置位置の算出
                    if (0 <= data.selectArea)
                    {
                        // This second pass runs after playback has started. It reuses the same
                        // mapping as the first pass to choose between the selection frame on a
                        // mapped slot and the surrounding frame for an unmapped area.
                        int seq = data.selectArea;

                        int tmp_childseq = FullAreaNoToChildLayoutNo(areaMode, seq);

                        if (tmp_childseq >= 0)
                        {
                            // Focus handling is turned on only when the selected area maps to a
                            // slot in the current layout.
                            m_focusProc = true;
                            if (_fullScreenMode != PlayStateType.SequenceLive
                                && (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11))
                            {
                                //運用サブでのシーケンス再生モードでの選択枠表示対応
                                uiaImageArea.SelectFrame_NoRefresh = true;
                                uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);      // シーケンス再生時はSelectPositionが前回値のままになっているため、
                                // 選択フレームの描画判定に使われている。判定をせず常に描画してしまうことを抑止するため
                                // AroundFrameを一度クリア(データが-1により下でクリアされてしまうため)
                                APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=true), child=" + tmp_childseq.ToString());
                            }
                            else
                            {
                                // ※シーケンスモードでの処理の為、ImageAreaUC.SelectFrame = trueにするとタイマーが起動してしまう為、ここではtrueにならない。
                                uiaImageArea.SelectFrame_NoRefresh = false;
                            }
                        }
                        else
                        {
                            // For an unmapped area, AroundFrameInfoSet is tried with the selected
                            // area number. If it returns -1, the surrounding frame is cleared with
                            // the same arguments used in the mapped case above.
                            uiaImageArea.SelectFrame_NoRefresh = false;

                            if (AroundFrameInfoSet(areaMode, seq, 0, true, 0) == -1)
                            {
                                uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                            }
                            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), child=" + tmp_childseq.ToString());
                        }
                    }
                    else
                    {
                        uiaImageArea.SelectFrame_NoRefresh = false;
                    }

                    // 2014/05/26 ADD 全画面登録を行っていない場合、ASR500調整エリアが表示されてしまう。 ⇒ uiaImageArea内にasr500flagageがない為。---
                    uiaImageArea.ASR500PanTiltSet();

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception err)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvImageInfoNtyEvent()" + err.Message); // ソースを取得
                }
            }));
        }

        /// <summary>カメラライブ開始通知I/Fコールバック</summary>
        /// <param name="data">画像情報通知データ</param>
        public void SvLiveStartNtyEvent(SvStartLiveNtyData.LiveType type, SvStartLiveNtyData data)
        {
            // type and data are captured by the queued action. A LiveType value not handled in the
            // switch logs START and END and does nothing else.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "[WCF] SvLiveStartNtyEvent() LiveType = " + type);
                    APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        // In all three handled cases the pan-tilt state and the fish-eye crop list
                        // are reset before anything else. In the single-equipment case, a monitor
                        // whose _LiveMonitorIPIdx is not 0 clears its areas instead of showing the
                        // camera. This mirrors the early return in SvImageInfoNtyEvent.
                        case SvStartLiveNtyData.LiveType.SINGLE_EQUIPMENT:
                            uiaImageArea.ASR500PanTiltReset();
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();

                            // １台の設備が登録されている場合
                            if (_LiveMonitorIPIdx == 0)
                            {
                                uiaImageArea.ParentImageCount = 1;
                                // One slot holds the notified equipment and camera. It is marked
                                // as a live command and carries the alarm message.
                                ImageInfo[] my_imageInfo = new ImageInfo[1];

                                my_imageInfo[0].equipmentID = data.equipmentID;
                                my_imageInfo[0].equipmentName = GetEquipmentName(data.equipmentID);
                                my_imageInfo[0].equipmentType = GetEquipmentType(data.equipmentID);
                                my_imageInfo[0].cameraID = data.cameraID;
                                my_imageInfo[0].cameraCH = GetCameraCh(data.cameraID);
                                my_imageInfo[0].cameraName = GetCameraName(data.cameraID);
                                my_imageInfo[0].type = COMMAND_TYPE_LIVE;
                                my_imageInfo[0].iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                my_imageInfo[0].additionImageInfo.alarmMessage = data.alarmMessage;

                                // The form is repainted before the single image starts. After
                                // that, selection is placed on slot 0 and focus handling is turned
                                // on.
                                this.Refresh();

                                //UI領域へ設定
                                uiaImageArea.StartLiveMultitudeImage(my_imageInfo);

                                my_imageInfo.Initialize();
                                my_imageInfo = null;
                                uiaImageArea.SelectFrame = true;
                                uiaImageArea.SelectPositon = 0;
                                m_focusProc = true;
                            }
                            else
                            {
                                uiaImageArea.StopAllArea();
                                uiaImageArea.SelectFrame = false;

                                //UI領域へ設定
                                uiaImageArea.SelectPositon = 0;
                                m_focusProc = false;
                            }
                            // Runs in both branches of the single-equipment case, after the area
                            // has been started or stopped.
                            uiaImageArea.ASR500PanTiltSet();

                            break;
                        // With no selection frame active the notification is ignored. Unlike the
                        // AREA case, the equipment ID is looked up even when it is 0, and no slot
                        // position is passed to StartLiveSingularImage.
                        case SvStartLiveNtyData.LiveType.BINARY_PATTERN:
                            uiaImageArea.ASR500PanTiltReset();
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            // 選択フレームがない場合は処理しない
                            if (uiaImageArea.SelectFrame)
                            {
                                ImageInfo my_imageInfo = default(ImageInfo);

                                my_imageInfo.equipmentID = data.equipmentID;
                                my_imageInfo.equipmentName = GetEquipmentName(data.equipmentID);
                                my_imageInfo.equipmentType = GetEquipmentType(data.equipmentID);

                                my_imageInfo.cameraID = data.cameraID;
                                my_imageInfo.cameraCH = GetCameraCh(data.cameraID);
                                my_imageInfo.cameraName = GetCameraName(data.cameraID);

                                my_imageInfo.type = COMMAND_TYPE_LIVE;
                                my_imageInfo.iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                my_imageInfo.additionImageInfo.alarmMessage = data.alarmMessage;

                                uiaImageArea.StartLiveSingularImage(my_imageInfo);
                                uiaImageArea.ASR500PanTiltSet();
                            }
                            break;
                        // The area number is mapped using the layout carried in the notification,
                        // not the control's current layout. A result of -1 means the area is not
                        // shown on this screen, so nothing is started.
                        case SvStartLiveNtyData.LiveType.AREA:
                            uiaImageArea.ASR500PanTiltReset();
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            // 配置場所を取得
                            int areaPosition = FullAreaNoToChildLayoutNo((AreaModeType)data.areaMode, data.selectArea);

                            // 表示方法をチェック（現在表示方法以外は対象外）
                            if (areaPosition != -1)
                            {
                                ImageInfo my_imageInfo = default(ImageInfo);

                                my_imageInfo.equipmentID = data.equipmentID;
                                // Here only an ID of exactly 0 gets empty fields. A negative ID is
                                // still looked up, unlike SvImageInfoNtyEvent, which looks up only
                                // IDs above 0.
                                if (data.equipmentID != 0)
                                {
                                    my_imageInfo.equipmentName = GetEquipmentName(data.equipmentID);
                                    my_imageInfo.equipmentType = GetEquipmentType(data.equipmentID);
                                    my_imageInfo.iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                }
                                else
                                {
                                    my_imageInfo.equipmentName = "";
                                    my_imageInfo.equipmentType = 0;
                                    my_imageInfo.iconType = "";
                                }
                                my_imageInfo.cameraID = data.cameraID;
                                my_imageInfo.cameraCH = GetCameraCh(data.cameraID);
                                my_imageInfo.cameraName = GetCameraName(data.cameraID);

                                my_imageInfo.type = COMMAND_TYPE_LIVE;

                                my_imageInfo.additionImageInfo.alarmMessage = data.alarmMessage;

                                uiaImageArea.StartLiveSingularImage(my_imageInfo, areaPosition);
                                uiaImageArea.ASR500PanTiltSet();
                            }
                            break;
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception err)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvLiveStartNtyEvent()" + err.Message); // ソースを取得
                }
            }));
        }

        /// <summary>警報枠設定通知I/Fコールバック</summary>
        /// <param name="data">警報枠設定通知データ</param>
        public void SvSetFrameNtyEvent(SvSetFrameNtyData data)
        {
            // The notification fields are copied into locals before queuing, so the queued action
            // reads these values rather than the data object. This action has no try/catch of its
            // own.
            int areaPosition = data.area;
            int tmpAreaMode = data.mode;
            uint color = data.color;
            bool effect = data.effect;
            BeginInvoke(new Action(() =>
            {
                APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                // Monitor制御配置番号をNonitor制御配置番号に取得
                int childLayoutNo = FullAreaNoToChildLayoutNo((AreaModeType)tmpAreaMode, areaPosition);

                // 配置場所があった場合
                if (childLayoutNo != -1)
                {
                    // The alarm frame is drawn only on a slot that exists in the current layout.
                    uiaImageArea.SetAlarmFrame(childLayoutNo, color, effect);
                }

                // The surrounding-frame update runs whether or not the area mapped to a slot, with
                // the same colour and effect.
                AroundFrameInfoSet((AreaModeType)tmpAreaMode, areaPosition, color, effect, 1);
                APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>警報枠解除通知I/Fコールバック</summary>
        /// <param name="data">警報枠解除通知データ</param>
        public void SvClearFrameNtyEvent(SvClearFrameNtyData data)
        {
            // Runs synchronously in the caller's context, with no BeginInvoke, so it returns only
            // after the control calls have finished.
            APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");
            // 配置場所が全画面対象の場合
            if (data.area == -1)
            {
                // An area of -1 means every area, so all alarm frames are cleared and mode is not
                // read.
                uiaImageArea.ClearAlarmFrame();
            }
            else
            {
                // Monitor内部配置番号をASM800配置番号に取得
                int childLayoutNo = FullAreaNoToChildLayoutNo((AreaModeType)data.mode, data.area);

                // 配置対象のエリアが存在する場合
                if (childLayoutNo != -1)
                {
                    // 警報枠解除
                    uiaImageArea.ClearAlarmFrame(childLayoutNo);
                }
                else
                {
                    // Unlike SvSetFrameNtyEvent, the surrounding frame is touched only when the
                    // area has no slot. It is cleared with colour 0 and no effect.
                    AroundFrameInfoSet((AreaModeType)data.mode, data.area, (uint)0, false, 1);
                }
            }
            APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
        }
        
        /// <summary>シーケンスモード設定通知コールバック</summary>
        /// <param name="screenMode">再生状態</param>
        public void SvSetSeqModeNtyEvent(Int32 screenMode)
        {
            APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");
            // The raw value is cast and stored unchecked. SvImageInfoNtyEvent later reads
            // _fullScreenMode to decide the selection frame. Entering SequenceLive also turns the
            // selection frame off at once.
            _fullScreenMode = (PlayStateType)screenMode;
            if(_fullScreenMode == PlayStateType.SequenceLive)
            {
                uiaImageArea.SelectFrame = false;
            }
            APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>表示倍率設定通知</summary>
        /// <param name="scale">倍率</param>
        public void SvSetDisplayScaleNtyEvent(double scale)
        {
            BeginInvoke(new Action(() =>
            {
                APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                // The scale is applied first because the fish-eye form reads ControlScale
                // afterwards. Its size is the saved _fishEyeFormSize times that scale, truncated
                // to int. For example, 333 × 1.5 = 499.5 gives 499.
                uiaImageArea.SetDisplayScale(scale);
                //魚眼カメラ専用画面が開かれている場合
                if (_fishEyeForm != null)
                {
                    //魚眼カメラ専用画面で保存している画像エリアサイズを設定
                    _fishEyeForm.ImageAreaSizeXML = (int)(_fishEyeFormSize * uiaImageArea.ControlScale);
                    //魚眼カメラ専用画面の画像エリアスケール設定
                    _fishEyeForm.ChangeImageScale(uiaImageArea.ControlScale);
                    //魚眼カメラ専用画面の画像エリアサイズを設定
                    _fishEyeForm.ChangeImageSize();
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>グループ開始要求コールバック</summary>
        /// <param name="groupId">グループID</param>
        public void SvSetStartGroupNtyEvent(int groupId)
        {
            APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");
            // foreach casts every drop-down item to GroupListMenuItem, so an item of another type
            // throws here, and nothing in this method catches it. The first item whose GroupSeq
            // matches is clicked through its handler with null event arguments. With no match,
            // nothing happens.
            foreach (GroupListMenuItem menuItem in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                if (menuItem.GroupSeq == groupId)
                {
                    this.mnuGroupToolStripMenuItem_Click(menuItem, null);
                    break;
                }
            }

            APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>シーケンス開始要求コールバック</summary>
        /// <param name="sequenceId">シーケンスID</param>
        public void SvSetStartSequenceNtyEvent(int sequenceId)
        {
            APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");
            // Same pattern as the group callback. The first item whose SequenceSeq matches is
            // clicked with null event arguments, and an item of another type makes the cast throw.
            foreach (SequenceListMenuItem menuItem in mnuSequenceChangToolStripMenuItem.DropDownItems)
            {
                if (menuItem.SequenceSeq == sequenceId)
                {
                    this.mnuSequenceToolStripMenuItem_Click(menuItem, null);
                    break;
                }
            }

            APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
        }
        /// <summary>
        /// The status enum is stored as its integer value. There is no queuing or logging here.
        /// </summary>
        public void SvAudioStopNtyEvent(SvAudioStopNtyData.AudioStatus status)
        {
            uiaImageArea.AudioAreaStop = (int)status;
        }

        /// <summary>暗号鍵通知コールバック</summary>
        /// <param name="data">暗号鍵</param>
        public void SvSetCipherKeyNtyEvent(SvSetCipherKeyNtyData data)
        {
            try
            {
                // This try covers queuing the call. The queued action runs later on the UI thread
                // and has its own.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                    APLog.Print("WCF   ←", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " START");

                    // data is captured whole and read only when the queued action runs.
                    uiaImageArea.SetCipherKey(data.selectArea, data.cameraId, data.cipherKey);

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Trace, MethodBase.GetCurrentMethod().Name + " END");
                    }
                    catch (Exception err)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSetCipherKeyNtyEvent()" + err.Message);
                    }
                }));
            }
            catch (Exception err)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSetCipherKeyNtyEvent()" + err.Message); // ソースを取得
            }
        }
        #endregion コールバックメソッド    
    
        #region メニュー構築
        /// <summary>
        /// XML設定中のマイノード値取得（存在チェック・数値変換チェック付き）
        /// </summary>
        /// <param name="xmlKeyName">XML設定ノード名</param>
        /// <returns>結果（true=存在あり・数値変換可能、false=存在なし or 数値変換不可）</returns>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // Returns true only when the key exists and its value parses as an int. For example,
            // "12" gives true and "abc" gives false. The parsed number itself is discarded.
            bool ret = ConstantManager.Instance.CheckKey(xmlKeyName);
            if (ret)
            {
                string strVal = ConstantManager.Instance.GetAsString(xmlKeyName);
                int resultVal = 0;
                // - 数値変換へ - //
                if (int.TryParse(strVal, out resultVal))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 顔枠の設定を行う。
        /// </summary>
        private void SetFaceFrame()
        {
            // 顔検出枠
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Face_Detect) //--- RM2437対策 2014/04/16 ---
                || !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                // The menu item is hidden unless the face-detection option is licensed and the
                // user holds the face-operation permission. In that case nothing else in the
                // method runs.
                this.mnuFaceFrame.Visible = false;
                return;
            }

            // 保守画面（自動運用選択画面）の場合
            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
            {
                // On monitors 10 and 11 the operation-side setting is used, and the menu's checked
                // state is not touched.
                uiaImageArea.FaceFrameValid = MaintenanceData.Instance.OpeFaceFrameDisplay;
            }
            else     //ライブ画面額合
            {
                //--- RM2437対策 2014/04/16 --->>>
                uiaImageArea.FaceFrameValid = MaintenanceData.Instance.LiveFaceFrameDisplay;
                //<<< RM2437対策 2014/04/16 ---

                // チェック状況改変のためイベント設定を消す
                mnuFaceFrame.CheckedChanged -= new EventHandler(mnuFaceFrame_CheckedChanged);

                // 顔検出の初期表示設定が「表示」の場合
                if (uiaImageArea.FaceFrameValid == 1)
                {
                    // The handler was detached just before this, so setting Checked does not run
                    // mnuFaceFrame_CheckedChanged. If the handler was attached once before the
                    // call, it is attached once again afterwards. If it was not attached, the
                    // removal does nothing and the add attaches it.
                    mnuFaceFrame.Checked = true; //変更中のみ作動(CheckedChanged event)
                }
                else
                {
                    mnuFaceFrame.Checked = false;    //変更中のみ作動(CheckedChanged event)
                }
                // 状況制御のためイベント作動
                mnuFaceFrame.CheckedChanged += new EventHandler(mnuFaceFrame_CheckedChanged);
            }
        }

        /// <summary>
        /// 先鋭化表示の設定を行う。
        /// </summary>
        private void SetEvMode()
        {
            // OSのバージョンを取得
            double OSversion = (System.Environment.OSVersion.Version.Major * 10 + System.Environment.OSVersion.Version.Minor) / 10.00;

            // 先鋭化表示が無効の場合、
            // 先鋭化表示の状態が「表示しない」の場合、
            // "表示方法" = "ドットバイドット" の場合、
            // OSが "Windows 7" 未満の場合
            if (ConstantManager.Instance.CheckKey("EvMode") == false ||
                (ConstantManager.Instance.CheckKey("EvMode") == true && ConstantManager.Instance.GetAsInt("EvMode") == 0) ||
                SettingData.Instance.ImageDisplayMethod == SettingData.ImageDisplayMethodType.DotByDot ||
                OSversion < 6.1)
            {
                // The OS version is folded into one number as (Major × 10 + Minor) / 10. For
                // example, 6.1 becomes 61 / 10.00 = 6.1, so it stays, while 6.0 is below 6.1 and
                // is hidden. A missing or zero EvMode key or dot-by-dot display also leads here,
                // and the screen number is set to 0.
                uiaImageArea.EvModeScreenNumber = 0;
                this.mnuEvMode.Visible = false;
                return;
            }
            else
            {
                // EvModeScreenNumber is read without a CheckKey, unlike EvMode above.
                uiaImageArea.EvModeScreenNumber = ConstantManager.Instance.GetAsInt("EvModeScreenNumber");
            }

            // 保守画面（自動運用選択画面）の場合
            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
            {
                // Monitors 10 and 11 take the operation-side setting and leave the menu's checked
                // state alone.
                uiaImageArea.EvModeValid = MaintenanceData.Instance.OpeEvModeDisplay;
            }
            else     //ライブ画面額合
            {
                uiaImageArea.EvModeValid = MaintenanceData.Instance.LiveEvModeDisplay;

                // チェック状況改変のためイベント設定を消す
                mnuEvMode.CheckedChanged -= new EventHandler(mnuEvMode_CheckedChanged);

                // 先鋭化表示の初期表示設定が「表示」の場合
                if (uiaImageArea.EvModeValid == 1)
                {
                    // As with the face-frame menu, the handler is detached around this assignment
                    // so that setting Checked does not run mnuEvMode_CheckedChanged. It is added
                    // back right after.
                    mnuEvMode.Checked = true; //変更中のみ作動(CheckedChanged event)
                }
                else
                {
                    mnuEvMode.Checked = false;    //変更中のみ作動(CheckedChanged event)
                }

                // 状況制御のためイベント作動
                mnuEvMode.CheckedChanged += new EventHandler(mnuEvMode_CheckedChanged);
            }
        }
        #endregion メニュー構築
    }
 }
