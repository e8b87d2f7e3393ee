/*
 * Drives the full-screen form's sequential camera display and its license timers. Each sequence
 * tick reads the entry for _sequenceCount from parallel dictionaries (image info, group ID, screen
 * count) and rebuilds iaAreaImageData for every grid area. It packs that data into one string
 * message and sends it to the display windows under m_MutexMessage, optionally shows a frozen
 * screenshot for a configured delay, then advances the index cyclically. fullAreaNoToGroupLayoutNo
 * and ScreenCntToAreaMode turn a screen count and a grid area number into a layout mode and a
 * position in the group. Separate timers schedule a periodic reset and check demo and option
 * license expiry, which ends in a warning and a stop message to the main window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// フルスクリーン画面クラス
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class FullScreenForm : FullScreenFormBase
    {
        #region シーケンシャル動作処理
        /// <summary>
        /// シーケンシャル動作
        /// </summary>
        private void tmrSequence_Tick(object sender, EventArgs e)
        {
            // Start time for the elapsed-time log at the end; the int subtraction there still
            // gives the right span across a TickCount wraparound.
            int beforeTickCount = Environment.TickCount;

            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrSequence_Tick() Start");

            // With no sequence list loaded the tick ends here before the timer is disabled, so it
            // keeps firing and retries on the next interval.
            if (_seqListModel == null)
            {
                return;
            }

            // 画面更新
            int cnt;
            ImageAreaUC.AreaModeType preAreaMode = ImageAreaUC.AreaModeType.OneMode;
            int preCnt = 0;
            int sceneCnt = 0;

            // The timer is off while this tick runs, including the optional sleep, so no
            // overlapping Tick is raised; it is switched back on near the end unless the form is
            // hiding. Resetting Interval picks up any change to _seqInterval.
            tmrSequence.Enabled = false;
            tmrSequence.Interval = _seqInterval;

            // Read on every tick, so a changed constant takes effect on the next step; 0 turns off
            // the frozen-screenshot pause.
            int wakuSleepTime = ConstantManager.Instance.GetAsInt("SequenceChangingSleepTime");

            // _seqImageInfoDictionary, _seqGrpIDDictionary and _dicScreenCount must each hold a
            // key for every index from 0 to SeqCameraGroupData.Count - 1, or the indexers here
            // throw.
            ImageAreaUC.ImageInfo[] imageInfomation = _seqImageInfoDictionary[_sequenceCount];
            // やじるしが指している画面ごとの情報

            // やじるしボタン処理
            if (StopElseImageArea != null)
            {
                // Invoked only when a handler is attached.
                StopElseImageArea();
            }

            // BtoF改良：ライブモードの表示中のグループ番号 ライブ画面で選択しているグループ
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, _seqGrpIDDictionary[_sequenceCount].ToString());
            // The same group ID goes out in both messages as a decimal string.
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, _seqGrpIDDictionary[_sequenceCount].ToString());

            // Kept so later code knows which group the display last showed.
            _lastGroupID = _seqGrpIDDictionary[_sequenceCount];

            // 各パターンシーケンシャル データ作成

            int nowScreenCount = _dicScreenCount[_sequenceCount];

            // The layout is rebuilt and sent on every tick; with a non-zero sleep time, except on
            // the first tick after the sequence starts, a frozen screenshot is then shown for
            // wakuSleepTime milliseconds.
            bool sequenceStarting = _sequenceStartFlag;
            {
                // 複数画面表示に合わせたグループ内カメラNo
                int groupLayoutNo = 0;
                // 現在の画面エリアデータ
                string strPostData = "";

                // preAreaMode and preCnt hold the layout before the change, and sceneCnt the
                // screen count of the new layout.
                preAreaMode = iaAreaMode;
                // Going through the area mode keeps only counts that ScreenCntToAreaMode knows;
                // any other count falls back to OneMode before being turned back into a count.
                sceneCnt = AreaModeToScreenCnt(ScreenCntToAreaMode(nowScreenCount));
                preCnt = AreaModeToScreenCnt(iaAreaMode);
                iaAreaMode = ScreenCntToAreaMode(nowScreenCount);
                // Both fields are updated before the message is built, so the mode sent below and
                // the mode stored here are the same.
                PrevAreaMode = iaAreaMode;

                // A negative result means the old selection is not valid for the new mode, so
                // selection falls back to area 0.
                int checkedAreaNo = selectAreaNoCheck(iaAreaMode, SelectAreaNo);
                if (checkedAreaNo < 0)
                {
                    SelectAreaNo = 0;
                }
                else
                {
                    SelectAreaNo = checkedAreaNo;
                }

                // ３画面はフレームの表示位置（XとY）が異なるため別指定でフレームを行う
                int layoutScreenCount = nowScreenCount;
                // 301 is picked when the mode is ThreeAMode and 302 otherwise, the same codes
                // ScreenCntToAreaMode maps to ThreeAMode and ThreeBMode; the code chooses which
                // area-number table GetAreaNo returns.
                if (nowScreenCount == 3)
                {
                    if (iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                    {
                        layoutScreenCount = 301;
                    }
                    else
                    {
                        layoutScreenCount = 302;
                    }
                }

                // 画面モードごとの選択カメラ保存
                int[] selectCameraNumbers = _screenComponent.GetAreaNo(layoutScreenCount);

                // Every grid area below SIXTY_FOUR_SCREEN is visited: areas the layout uses get
                // the sequence camera, and all others are cleared, so no camera from the previous
                // step remains.
                for (cnt = 0; cnt < SIXTY_FOUR_SCREEN; cnt++)
                {
                    bool newLayoutFlag = false;

                    // nowScreenCount is passed here, not the 301/302 code, so a three-screen step
                    // goes straight to case 3 and searches selectCameraNumbers.
                    groupLayoutNo = fullAreaNoToGroupLayoutNo(nowScreenCount, cnt, selectCameraNumbers, out newLayoutFlag);
                    if (groupLayoutNo != -1)
                    {
                        Camera cam = new Camera();
                        CameraModel cameraModel = null;

                        // In this branch the lookup matched selectCameraNumbers[groupLayoutNo] ==
                        // cnt, so it writes the same slot as the other branch, reached through the
                        // table.
                        if (newLayoutFlag)
                        {
                            // Camera fields are copied from the sequence entry, the type is forced
                            // to live, any alarm text is cleared and getTarget is reset to 0
                            // before the optional lookup below.
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.equipmentID = imageInfomation[groupLayoutNo].equipmentID;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.equipmentName = imageInfomation[groupLayoutNo].equipmentName;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.equipmentType = imageInfomation[groupLayoutNo].equipmentType;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.cameraID = imageInfomation[groupLayoutNo].cameraID;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.cameraCH = imageInfomation[groupLayoutNo].cameraCH;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.cameraName = imageInfomation[groupLayoutNo].cameraName;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.additionImageInfo.alarmMessage = "";
                            iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.getTarget = 0;

                            // RelationListが正しく設定されていない場合(カメラがない場合）
                            // BtoG改良：Gigaの場合、ID=0はgroupなのでそれを回避
                            if (imageInfomation[groupLayoutNo].equipmentID == 0)
                            {
                                // With no equipment the icon is blanked and the camera lookup is
                                // skipped, so getTarget stays 0.
                                iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.iconType = "";
                            }
                            else
                            {
                                iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfomation[groupLayoutNo].equipmentID, "IconType", null);

                                // getTarget is taken from the camera record only when
                                // GetCameraInfo returns 0; on any other result it stays 0.
                                if (cam.GetCameraInfo(iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.cameraID, out cameraModel) == 0)
                                {
                                    iaAreaImageData[selectCameraNumbers[groupLayoutNo]].imageInfo.getTarget = cameraModel.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            // Table-free layouts (1, 25, 36, 49, 64) write area cnt directly from
                            // the group position found for it.
                            iaAreaImageData[cnt].imageInfo.equipmentID = imageInfomation[groupLayoutNo].equipmentID;
                            iaAreaImageData[cnt].imageInfo.equipmentName = imageInfomation[groupLayoutNo].equipmentName;
                            iaAreaImageData[cnt].imageInfo.equipmentType = imageInfomation[groupLayoutNo].equipmentType;
                            iaAreaImageData[cnt].imageInfo.cameraID = imageInfomation[groupLayoutNo].cameraID;
                            iaAreaImageData[cnt].imageInfo.cameraCH = imageInfomation[groupLayoutNo].cameraCH;
                            iaAreaImageData[cnt].imageInfo.cameraName = imageInfomation[groupLayoutNo].cameraName;
                            iaAreaImageData[cnt].imageInfo.type = COMMAND_TYPE_LIVE;
                            iaAreaImageData[cnt].imageInfo.additionImageInfo.alarmMessage = "";
                            iaAreaImageData[cnt].imageInfo.getTarget = 0;

                            // RelationListが正しく設定されていない場合(カメラがない場合）
                            // BtoG改良：Gigaの場合、ID=0はgroupなのでそれを回避
                            if (imageInfomation[groupLayoutNo].equipmentID == 0)
                            {
                                iaAreaImageData[cnt].imageInfo.iconType = "";
                            }
                            else
                            {
                                iaAreaImageData[cnt].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfomation[groupLayoutNo].equipmentID, "IconType", null);

                                if (cam.GetCameraInfo(iaAreaImageData[cnt].imageInfo.cameraID, out cameraModel) == 0)
                                {
                                    iaAreaImageData[cnt].imageInfo.getTarget = cameraModel.GetTarget;
                                }
                            }
                        }

                        // A Camera is created and disposed on every used area, even when no lookup
                        // happens.
                        cam.Dispose();
                        cam = null;
                    }
                    else
                    {
                        // An unused area gets zero size and position and empty info, which is what
                        // gets serialized for it below.
                        iaAreaImageData[cnt].width = 0;
                        iaAreaImageData[cnt].height = 0;
                        iaAreaImageData[cnt].locationX = 0;
                        iaAreaImageData[cnt].locationY = 0;
                        iaAreaImageData[cnt].imageInfo.equipmentID = 0;
                        iaAreaImageData[cnt].imageInfo.equipmentName = "";
                        iaAreaImageData[cnt].imageInfo.equipmentType = 0;
                        iaAreaImageData[cnt].imageInfo.cameraID = 0;
                        iaAreaImageData[cnt].imageInfo.cameraCH = 0;
                        iaAreaImageData[cnt].imageInfo.cameraName = "";
                        iaAreaImageData[cnt].imageInfo.type = "";
                        iaAreaImageData[cnt].imageInfo.additionImageInfo.alarmMessage = "";
                        iaAreaImageData[cnt].imageInfo.iconType = "";
                        iaAreaImageData[cnt].imageInfo.getTarget = 0;
                    }


                    // Each area adds one segment, so the message always carries SIXTY_FOUR_SCREEN
                    // area entries followed by the trailer fields.
                    if (newLayoutFlag == false)
                    {
                        strPostData += imageInfoToString(cnt, iaAreaImageData);
                    }
                    else
                    {
                        strPostData += imageInfoToString(selectCameraNumbers[groupLayoutNo], iaAreaImageData);
                    }
                }

                // リストモードのパラ取得方法変更_no8
                strPostData += "AreaMode:";
                // Trailer fields use the form Name:value:Name; for example SelectAreaNo 2 adds
                // "SelectArea:2:SelectArea".
                strPostData += ((int)iaAreaMode).ToString("d");
                strPostData += ":AreaMode";

                // 選択されているエリアNo
                strPostData += "SelectArea:";
                strPostData += SelectAreaNo.ToString("d");
                strPostData += ":SelectArea";


                // sqList 構成内容保存
                if (_sequenceStartFlag == false)
                {
                    // 高速動作モードは有効かどうか
                    if (isActiveXReset && ConstantManager.Instance.GetAsInt("ActiveXReset") != 0)
                    {
                        // SpeedUp:0 is sent once, when isActiveXReset is set and the ActiveXReset
                        // constant is non-zero; clearing the flag makes later ticks send
                        // SpeedUp:1. The first tick after a start sends no SpeedUp field.
                        strPostData += "SpeedUp:0:SpeedUp";
                        isActiveXReset = false;
                    }
                    else
                    {
                        strPostData += "SpeedUp:1:SpeedUp";
                    }
                }

                // Marks this layout as coming from the sequence.
                strPostData += "Sequence:1:Sequence";

                if (_sequenceStartFlag)
                {
                    // On the first tick after a start, all area images are hidden before the new
                    // layout is sent.
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero); // エリア全体の画像を非表示
                }

                // A resize is done only when the mode changes and the outgoing or the new layout
                // has more than 16 screens.
                if (preAreaMode != iaAreaMode && (preCnt > 16 || sceneCnt > 16))
                {
                    // Example: a change from 16 to 25 screens resizes, 9 to 16 does not, and
                    // staying at 25 does not because the mode is unchanged.
                    liveMainFormIP_resize();

                }

                // Timeout -1 waits without limit; holding the mutex keeps the stop and the new
                // image info together relative to other holders of m_MutexMessage.
                WaitMutex(m_MutexMessage, -1);
                // The new area mode travels in lParam with the stop-all request.
                allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 1, (IntPtr)(int)iaAreaMode); // 停止
                allIP_SendMessageString(WMP_IMAGE_INFO_SET, strPostData); // 画面変更
                // Released whatever WaitMutex returned.
                ReleaseMutex(m_MutexMessage);

                // popupMsgが前面に出るように調整
                popupMsgSendToBack();
                // リフレッシュ
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero); // エリア全体をリフレッシュ

                // The popup is pushed back for the refresh and raised again afterwards so it stays
                // in front of the refreshed areas.
                popupMsgBringToFront();

                // Cleared after the first pass, so later ticks add SpeedUp, skip the image-off
                // message and may show the frozen screenshot.
                _sequenceStartFlag = false;
            }
            // Uses the value captured before the flag was cleared, so the pause is skipped on the
            // first tick after a start.
            if (wakuSleepTime != 0 && !sequenceStarting)
            {
                // シーケンシャルの枠を、メインウィンドウのスクリーンショットとして描画する
                try
                {
                    // Screen rectangle whose pixels are copied into the frozen image.
                    Rectangle rect = this.RectangleToScreen(this.Bounds);

                    // A new bitmap is made on every tick that pauses and is disposed after the
                    // pause.
                    Bitmap dummyScreenShot =
                        new System.Drawing.Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    using (Graphics gdest = Graphics.FromImage(dummyScreenShot))
                    {
                        // Copies the on-screen pixels of the rectangle into the bitmap at its
                        // top-left corner.
                        gdest.CopyFromScreen(rect.X, rect.Y,
                            0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                    }

                    // The picture box is sized and placed over the form so the captured frame
                    // covers the areas while they switch.
                    picDummyScreen.Image = dummyScreenShot;
                    picDummyScreen.Size = this.Size;
                    picDummyScreen.Location = this.Location;
                    picDummyScreen.Visible = true;
                }
                catch
                {
                    // A capture failure is only logged; the pause below still happens, with no
                    // cover image.
                    APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrSequence_Tick() catch");
                }

                // Blocks the UI thread for wakuSleepTime milliseconds, so this tick takes at least
                // that long.
                Thread.Sleep(wakuSleepTime);
                picDummyScreen.Visible = false;
                // The bitmap is detached from the picture box before Dispose so the control never
                // holds a disposed image.
                Image oldImage = picDummyScreen.Image;
                picDummyScreen.Image = null;
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }



            // シーケンシャル動作時実行
            {
                // Wraps around the group list; with 3 groups the index runs 0, 1, 2, 0.
                if (_sequenceCount < _seqListModel.SeqCameraGroupData.Count - 1)
                {
                    _sequenceCount++;
                }
                else
                {
                    _sequenceCount = 0;
                }
            }

            // While the form is hiding the timer stays off, so the sequence resumes only when
            // something enables it again.
            if (!_hiding)
            {
                tmrSequence.Enabled = true;
            }

            // Drops the local reference to the current step's array.
            imageInfomation = null;

            int afterTickCount = Environment.TickCount;
            // Elapsed milliseconds for this tick, including any pause.
            int tickSpan = afterTickCount - beforeTickCount;

            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrSequence_Tick() End time=" + tickSpan);
        }

        /// <summary>
        /// シーケンス時のグループレイアウトNo変換 ( ５カメ、６カメ対応)
        /// </summary>
        /// <param name="screenCnt"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo, out bool newLayoutFlag)
        {
            // Returns the position within the sequence group that feeds grid area fullAreaNo, or
            // -1 when the layout does not use that area. Counts 3, 4, 6, 7, 9, 10, 13 and 16
            // (301/302 folded to 3) search the areaNo table and set newLayoutFlag; 1, 25, 36, 49
            // and 64 use arithmetic and ignore areaNo. Any other count gives -1 for every area,
            // which clears the whole grid in the caller.
            int ret = -1;
            newLayoutFlag = false;
            int i;
            // The two three-screen codes differ only in frame position, so they share the table
            // search.
            if (screenCnt == 301 || screenCnt == 302) // ３画面はフレームの表示位置（XとY）が異なるため別指定でフレームを行う
                screenCnt = 3;

            switch (screenCnt)
            {
                case 1:
                    if (fullAreaNo == 0)
                    {
                        ret = fullAreaNo;
                    }
                    break;

                case 4:
                    // Linear search; if the table held fullAreaNo more than once, the last index
                    // would win.
                    for (i = 0; i < areaNo.Length; i ++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            ret = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;

                case 6:

                    for (i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            ret = i;
                            newLayoutFlag = true;
                        }
                    }

                    break;
                case 9:

                    for (i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            ret = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;

                case 16:
                    for (i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            ret = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;

                case 25:
                    // The grid is numbered in rows of eight, and the used block is 5×5 packed row
                    // by row: area 8r + c becomes 5r + c. Example: area 9 (row 1, column 1)
                    // returns 9 - 3 = 6.
                    if (fullAreaNo >= 0 && fullAreaNo <= 4)
                    {
                        ret = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 12)
                    {
                        ret = fullAreaNo - 3;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 20)
                    {
                        ret = fullAreaNo - 6;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 28)
                    {
                        ret = fullAreaNo - 9;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 36)
                    {
                        ret = fullAreaNo - 12;
                    }

                    break;

                case 36:

                    // Same rows of eight with a 6×6 block: 8r + c becomes 6r + c. Example: area 13
                    // (row 1, column 5) returns 11.
                    if (fullAreaNo >= 0 && fullAreaNo <= 5)
                    {
                        ret = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 13)
                    {
                        ret = fullAreaNo - 2;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 21)
                    {
                        ret = fullAreaNo - 4;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 29)
                    {
                        ret = fullAreaNo - 6;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 37)
                    {
                        ret = fullAreaNo - 8;
                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 45)
                    {
                        ret = fullAreaNo - 10;
                    }

                    break;

                case 49:
                    // 7×7 block in rows of eight: 8r + c becomes 7r + c. Example: area 54 (row 6,
                    // column 6) returns 48, the last position.
                    if (fullAreaNo >= 0 && fullAreaNo <= 6)
                    {
                        ret = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 14)
                    {
                        ret = fullAreaNo - 1;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 22)
                    {
                        ret = fullAreaNo - 2;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 30)
                    {
                        ret = fullAreaNo - 3;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 38)
                    {
                        ret = fullAreaNo - 4;
                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 46)
                    {
                        ret = fullAreaNo - 5;
                    }
                    else if (fullAreaNo >= 48 && fullAreaNo <= 54)
                    {
                        ret = fullAreaNo - 6;
                    }

                    break;

                case 64:
                    // The full grid maps one to one, so each area is its own position.
                    if (fullAreaNo >= 0 && fullAreaNo <= SIXTY_FOUR_SCREEN - 1)
                    {
                        ret = fullAreaNo;
                    }
                    break;

                // These layouts take positions from the table, the same way as 4, 6, 9 and 16.
                case 3:
                case 7:
                case 10:
                case 13:
                    for (i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            ret = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 画面数からモード値へ変換（ツールチップボタン操作用）
        /// </summary>
        /// <param name="screenCnt"></param>
        /// <returns></returns>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Counts not listed, such as 2, fall back to OneMode; the three-screen modes are
            // reached only through 301 and 302.
            ImageAreaUC.AreaModeType am = ImageAreaUC.AreaModeType.OneMode;

            switch (screenCnt)
            {
                case 1:
                    am = ImageAreaUC.AreaModeType.OneMode;
                    break;
                case 4:
                    am = ImageAreaUC.AreaModeType.FourAMode;
                    break;
                case 6:
                    am = ImageAreaUC.AreaModeType.SixBMode;   
                    break;
                case 9:
                    am = ImageAreaUC.AreaModeType.NineMode;
                    break;
                case 16:
                    am = ImageAreaUC.AreaModeType.SixteenMode;
                    break;
                case 25:
                    am = ImageAreaUC.AreaModeType.TwentyFiveMode;
                    break;
                case 36:
                    am = ImageAreaUC.AreaModeType.ThirtySixMode;
                    break;
                case 49:
                    am = ImageAreaUC.AreaModeType.FortyNineMode;
                    break;
                case 64:
                    am = ImageAreaUC.AreaModeType.SixtyFourMode;
                    break;
                case 7:
                    am = ImageAreaUC.AreaModeType.SevenMode;
                    break;
                case 10:
                    am = ImageAreaUC.AreaModeType.TenMode;
                    break;
                case 13:
                    am = ImageAreaUC.AreaModeType.ThirteenMode;
                    break;
                case 301:
                    am = ImageAreaUC.AreaModeType.ThreeAMode;
                    break;
                case 302:
                    am = ImageAreaUC.AreaModeType.ThreeBMode;
                    break;
            }

            return am;
        }
        #endregion

        #region ライセンス登録画面表示（タイマー監視）
        /// <summary>
        /// リセット開始
        /// </summary>
        public void ResetFrameStart()
        {
            //OP1持ってないとパラメータありでもリセットかからない
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP1_LICENSE) && 
                ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Giga))
            {
                // A reset timer is armed only with both options licensed and at least three of the
                // four live screen maxima above zero; with exactly two configured nothing starts.
                int liveMaxNumber = SettingData.Instance.LiveMaxScreenNumber;
                int live1MaxNumber = SettingData.Instance.Live1MaxScreenNumber;
                int live2MaxNumber = SettingData.Instance.Live2MaxScreenNumber;
                int live3MaxNumber = SettingData.Instance.Live3MaxScreenNumber;
                int liveScreenCount = 0;
                if (liveMaxNumber > 0) { ++liveScreenCount; }
                if (live1MaxNumber > 0) { ++liveScreenCount; }
                if (live2MaxNumber > 0) { ++liveScreenCount; }
                if (live3MaxNumber > 0) { ++liveScreenCount; }
                if (liveScreenCount >= 3)
                {
                    int ResetFrameTime = ConstantManager.Instance.GetAsInt("ResetFrameWindow");
                    if (ResetFrameTime != 0)
                    {
                        // ResetFrameWindow is in minutes; for example 5 gives an interval of
                        // 300000 ms. A value of 0 leaves the timer off.
                        tmrReset.Interval = ResetFrameTime * 60 * 1000;
                        tmrReset.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// リセット終了
        /// </summary>
        public void ResetFrameStop()
        {
            // Only disables the timer; the interval is kept for the next start.
            tmrReset.Enabled = false;
        }

        /// <summary>
        /// デモモード　有効期限をチェックするためのタイマーを起動する
        /// </summary>
        public void ExpirationStart(DateTime totalExpiration)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "ExpirationStart");

            // The given time becomes the baseline from which the first license popup is measured.
            _dispLicenceRegistMessageTime = totalExpiration;
            int messageIterval = ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime");

            // Popup interval in hours; only 1 to 24 are accepted, so 0 or 30 becomes 1.
            if (messageIterval > 0 && messageIterval < 25)
            {
                _dispLicenceRegistMessageInterval = messageIterval;
            }
            else
            {
                _dispLicenceRegistMessageInterval = 1;
            }

            if (_expiredState)
            {
                // After expiry the check runs again almost at once (100 ms); otherwise every ten
                // minutes (600000 ms).
                tmrExpiration.Interval = 100;
                tmrExpiration.Enabled = true;
            }
            else
            {
                tmrExpiration.Interval = 600000;
                tmrExpiration.Enabled = true;
            }
        }

        /// <summary>
        /// デモモード　有効期限をチェックするためのタイマーを停止する
        /// </summary>
        public void ExpirationStop()
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "ExpirationStop()");
            tmrExpiration.Enabled = false;
        }

        /// <summary>
        /// デモモード　有効期限をチェックするためのタイマー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrExpiration_Tick(object sender, EventArgs e)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() Start");

            try
            {
                // Kept off during the check and switched back on only when nothing has expired.
                tmrExpiration.Enabled = false;

                /* メッセージポップアップ表示 */
                if (ConstantManager.Edition == ConstantManager.EditionType.Demo)
                {
                    // ライセンス関係のメッセージ表示の設定を確認する
                    if (
                        !ConstantManager.Instance.CheckKey("DispLicenceRegistMessageTime") ||
                        ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime") == 1)
                    {
                        // A popup is due when at least the interval in hours has passed or the
                        // clock is earlier than the last popup. Example: interval 2, last popup
                        // 10:00, now 12:30 gives 2.5 hours, so it shows and the baseline moves to
                        // now. Because the same key sets the interval, a present key shows popups
                        // only at value 1, which makes the interval one hour.
                        TimeSpan expirationMassageTimeSpan = DateTime.Now - _dispLicenceRegistMessageTime;
                        if (expirationMassageTimeSpan.TotalHours >= _dispLicenceRegistMessageInterval || expirationMassageTimeSpan.TotalHours < 0)
                        {
                            AsDateTime asDateTime = new AsDateTime(DateTime.Now);
                            ShowPopUpAlarmMessage(0, 0, string.Empty, string.Empty, string.Empty, asDateTime, 3, _dispPopupMessageCount);
                            _dispLicenceRegistMessageTime = DateTime.Now;
                        }
                    }
                }

                /* デモモードの状態チェック */
                // 体験版かどうかのチェック
                bool expired = false;

                // Read in every edition but used only by the demo check below.
                RegistKeyInfoMain regMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

                if (ConstantManager.Edition == ConstantManager.EditionType.Demo)
                {
                    int remainingDate = 0;
                    // Expired when the registration date's period check fails; remainingDate is
                    // not used afterwards.
                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(regMain.RegistrationDate, ref remainingDate))
                    {
                        // 期限切れ
                        expired = true;
                    }

                    // システム日時が以前のものになっている
                    if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        // A clock earlier than the license start date counts as expiry, so setting
                        // the clock back does not extend the demo.
                        expired = true;
                    }

                    // システム日時が以前のものになっている
                    if (DateTime.Now < _expiredProcessingTime)
                    {
                        // A clock earlier than the previous check is treated the same way.
                        expired = true;
                    }
                }

                // Options run through the same three checks in every edition, but only those
                // enabled in OptionList and of Category 2.
                List<RegistKeyInfoOption> optionList =
                    LicenceKeyManage.Instance.RegistKeyInfoOption;

                for (int optionCount = 0; optionCount < optionList.Count; optionCount++)
                {
                    if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)optionList[optionCount].Function))
                    {
                        if (optionList[optionCount].Category == 2)
                        {
                            int remainingDate = 0;
                            if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(optionList[optionCount].RegistrationDate,
                                ref remainingDate))
                            {
                                // 期限切れ
                                expired = true;
                            }

                            // システム日時が以前のものになっている
                            if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                            {
                                expired = true;
                            }

                            // システム日時が前回の処理時刻より前になっている
                            if (DateTime.Now < _expiredProcessingTime)
                            {
                                expired = true;
                            }
                        }
                    }
                }

                // Saved before acting on the result, so the next tick compares the clock with this
                // check's time.
                _expiredProcessingTime = DateTime.Now;

                if (expired)
                {
                    // 体験版アプリケーションを終了させる
                    System.Windows.Forms.MessageBox.Show(this,
                        this._mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR1")
                        + "\r\n" + this._mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR2")
                        + "\r\n" + this._mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR3"),
                        this._mainRM.GetString("TIM_MSG_CAPTION_DEMO_EXPIRED"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Makes a later ExpirationStart use the 100 ms interval.
                    _expiredState = true;

                    // Set before the stop message so shutdown handling sees how the application is
                    // to end.
                    ShutdownManagement.Instance.ClosedOperation =
                        ClosedOperationType.OperateApplicationEndWithoutProcessEnd;

                    // Looks up the main window by its title; if none is found the handler returns
                    // without the end log and the timer stays off.
                    _hWnd = FindWindow(null, _mainFromName);
                    if (_hWnd == 0)
                    {
                        return;
                    }
                    // SendMessage waits until the main window has handled the stop request.
                    SendMessage((IntPtr)_hWnd, WM_FULL_C_STOP, 0, IntPtr.Zero);
                }
                else
                {
                    tmrExpiration.Enabled = true;
                }
            }
            catch
            {
                // Rethrows unchanged; on any exception the timer stays disabled and no end log is
                // written.
                throw;
            }

            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() End");
        }
        #endregion

        #region その他のメソッド
        /// <summary>
        /// ロック
        /// </summary>
        /// <param name="mutex"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private bool WaitMutex(System.Threading.Mutex mutex, int timeout)
        {
            // Timeout -1 waits without limit. If the previous owner exited without releasing, the
            // wait still takes ownership but this returns false after logging, so the caller's
            // ReleaseMutex still matches.
            try { return mutex.WaitOne(timeout, false); }
            catch (System.Threading.AbandonedMutexException ame)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, ame.ToString());
            }

            return false;
        }

        /// <summary>
        /// ロック解除
        /// </summary>
        /// <param name="mutex"></param>
        private void ReleaseMutex(System.Threading.Mutex mutex)
        {
            try
            {
                // Does nothing for a null mutex; only AbandonedMutexException is caught here, so
                // any other release error reaches the caller.
                if (mutex != null) { mutex.ReleaseMutex(); }
            }
            catch (System.Threading.AbandonedMutexException ame)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.DEBUG, ame.ToString());
            }
        }
        #endregion

    }
}
