/*
 * Runs the full-screen form's camera sequence, plus its reset-frame timer, licence-expiration
 * timer and message-mutex helpers. On each sequence timer tick, the form takes the next stored
 * camera group and picks a display mode from the group's camera count. It then maps every
 * full-grid slot to a camera of that group or clears the slot, and broadcasts the group ID, the
 * area mode and the serialized slot data through allIP_SendMessage. It can also hold a screen
 * snapshot over the form while the display redraws. The expiration timer re-arms itself until the
 * licence checks fail, then asks the main window to stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        #region tmrSequence_Tick

        /// <summary>
        /// Applies the camera group at _sequenceCount, then advances the index with wraparound. The
        /// index, _sequenceStartFlag and iaAreaMode carry state from one tick to the next. The
        /// timer stays off while the tick runs and is switched back on at the end unless the form
        /// is hiding.
        /// </summary>
        private void tmrSequence_Tick(object sender, EventArgs e)
        {
            // Start point for the elapsed time written to the end log, in milliseconds.
            int milliOld = Environment.TickCount;
            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "tmrSequence_Tick() Start");
            // With no sequence list loaded, the tick returns before the timer is disabled, so the
            // timer keeps firing and each tick ends here.
            if (_seqListModel == null)
            {
                return;
            }
            int milliNew;

            //Sequenceは10,20,10,20～となるようになっていたので、
            // とりあえず前の処理と整合のため、
            ImageAreaUC.AreaModeType areaModeOld = ImageAreaUC.AreaModeType.OneMode;
            int prevScreen = 0;
            int screenCount = 0;
            // Disabling the timer first keeps it from firing again during the broadcasts and the
            // optional sleep below, which can take longer than the interval.
            tmrSequence.Enabled = false;

            // The interval is reloaded on every tick, so a changed _seqInterval takes effect from
            // the next cycle.
            tmrSequence.Interval = _seqInterval;

            // Every tick applies the next camera group. When this is nonzero, each tick but the
            // first then also shows a still image of the screen for this many milliseconds.
            int defaultTiming = ConstantManager.Instance.GetAsInt("SequenceChangingSleepTime");

            // _seqImageInfoDictionary, _seqGrpIDDictionary and _dicScreenCount are all read with
            // the same _sequenceCount key. Each one needs an entry for every index from 0 to
            // SeqCameraGroupData.Count - 1.
            ImageAreaUC.ImageInfo[] camGrouping = _seqImageInfoDictionary[_sequenceCount];

            // Optional handler that is invoked, when one is attached, before the new group is
            // applied.
            if (StopElseImageArea != null)
            {
                StopElseImageArea();
            }

            // The audio-extraction group ID and the cropping group ID both get the current group's
            // ID, sent as a decimal string.
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, _seqGrpIDDictionary[_sequenceCount]
                .ToString());
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, _seqGrpIDDictionary[_sequenceCount]
                .ToString());
            // Keeps the group just applied in _lastGroupID.
            _lastGroupID = _seqGrpIDDictionary[_sequenceCount];

            //チャンネルで分割しないでカメラの枚数にして、
            int areaNumber = _dicScreenCount[_sequenceCount];

            // The first tick after the sequence starts shows no still image, even when the
            // still-image delay is set.
            bool sequenceStarting = _sequenceStartFlag;
            {
                int areaIdx = 0;
                string wkString = "";

                // The old mode is saved before iaAreaMode is overwritten, because it is compared
                // with the new mode below to decide whether a resize is needed.
                areaModeOld = iaAreaMode;
                prevScreen = AreaModeToScreenCnt(areaModeOld);
                // The count is taken after a round trip through ScreenCntToAreaMode, so a count
                // with no matching mode is treated as the one-screen mode's count.
                screenCount = AreaModeToScreenCnt(ScreenCntToAreaMode(areaNumber));

                iaAreaMode = ScreenCntToAreaMode(areaNumber);
                // PrevAreaMode is set to the new mode as well, so both fields hold the same value
                // after this tick.
                PrevAreaMode = iaAreaMode;

                //シーケンス実行時、表示モードの切替の時には、属性情報が初期化されてしまうので、それを回避してみる

                int checkedAreaNo = selectAreaNoCheck(iaAreaMode, SelectAreaNo);
                // A negative result from selectAreaNoCheck falls back to area 0. Any other result
                // becomes the selection sent in the SelectArea tag.
                if (checkedAreaNo < 0)
                {
                    SelectAreaNo = 0;
                }
                else
                {
                    SelectAreaNo = checkedAreaNo;
                }

                int areaModeForGetAreaNoParam = areaNumber;
                // GetAreaNo takes 301 or 302 for three cameras, depending on whether the current
                // mode is ThreeAMode. fullAreaNoToGroupLayoutNo folds both codes back to 3.
                if (areaNumber == 3)
                {
                    if (iaAreaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                    {
                        areaModeForGetAreaNoParam = 301;
                    }
                    else
                    {
                        areaModeForGetAreaNoParam = 302;
                    }
                }

                // areaNo lists the full-grid slot numbers used by this layout, in group order. The
                // search cases of fullAreaNoToGroupLayoutNo look slots up in it.
                int[] areaNo = _screenComponent.GetAreaNo(areaModeForGetAreaNoParam);

                // Every slot is visited, including slots outside the layout, so slots left over
                // from a larger previous layout are cleared and still serialized.
                for (int fullAreaNo = 0; fullAreaNo < SIXTY_FOUR_SCREEN; fullAreaNo++)
                {
                    bool newlayoutflag = false;

                    // Returns the index into camGrouping for this slot, or -1 when the layout
                    // leaves the slot empty. newlayoutflag is true when the index came from
                    // searching areaNo.
                    areaIdx = fullAreaNoToGroupLayoutNo(areaNumber, fullAreaNo, areaNo, out newlayoutflag);

                    if (areaIdx != -1)
                    {
                        Camera camera = new Camera();
                        OperationDataModel.CameraModel cameraModel = null;

                        // The search only returns an index i where areaNo[i] equals fullAreaNo.
                        // This branch therefore writes the same slot that the else branch would.
                        if (newlayoutflag)
                        {
                            // Copies the camera identity and forces the slot into live type. Any
                            // earlier alarm text and target value are reset.
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.equipmentID = camGrouping[areaIdx].equipmentID;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.equipmentName = camGrouping[areaIdx].equipmentName;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.equipmentType = camGrouping[areaIdx].equipmentType;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.cameraID = camGrouping[areaIdx].cameraID;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.cameraCH = camGrouping[areaIdx].cameraCH;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.cameraName = camGrouping[areaIdx].cameraName;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.type = COMMAND_TYPE_LIVE;
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.additionImageInfo.alarmMessage = "";
                            iaAreaImageData[areaNo[areaIdx]].imageInfo.getTarget = 0;

                            // An equipment ID of 0 gets no icon and no camera lookup. getTarget
                            // then stays 0.
                            if (camGrouping[areaIdx].equipmentID == 0)
                            {
                                iaAreaImageData[areaNo[areaIdx]].imageInfo.iconType = "";
                            }
                            else
                            {
                                iaAreaImageData[areaNo[areaIdx]].imageInfo.iconType
                                    = EquipmentManager.Instance.GetInfo(camGrouping[areaIdx].equipmentID, "IconType", null);

                                // getTarget is copied only when GetCameraInfo returns 0. For any
                                // other result it keeps the 0 set above.
                                if (camera.GetCameraInfo(iaAreaImageData[areaNo[areaIdx]].imageInfo.cameraID, out cameraModel) == 0)
                                {
                                    iaAreaImageData[areaNo[areaIdx]].imageInfo.getTarget = cameraModel.GetTarget;
                                }
                            }
                        }
                        else
                        {
                            iaAreaImageData[fullAreaNo].imageInfo.equipmentID = camGrouping[areaIdx].equipmentID;
                            iaAreaImageData[fullAreaNo].imageInfo.equipmentName = camGrouping[areaIdx].equipmentName;
                            iaAreaImageData[fullAreaNo].imageInfo.equipmentType = camGrouping[areaIdx].equipmentType;
                            iaAreaImageData[fullAreaNo].imageInfo.cameraID = camGrouping[areaIdx].cameraID;
                            iaAreaImageData[fullAreaNo].imageInfo.cameraCH = camGrouping[areaIdx].cameraCH;
                            iaAreaImageData[fullAreaNo].imageInfo.cameraName = camGrouping[areaIdx].cameraName;
                            iaAreaImageData[fullAreaNo].imageInfo.type = COMMAND_TYPE_LIVE;
                            iaAreaImageData[fullAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                            iaAreaImageData[fullAreaNo].imageInfo.getTarget = 0;

                            if (camGrouping[areaIdx].equipmentID == 0)
                            {
                                iaAreaImageData[fullAreaNo].imageInfo.iconType = "";
                            }
                            else
                            {
                                iaAreaImageData[fullAreaNo].imageInfo.iconType
                                    = EquipmentManager.Instance.GetInfo(camGrouping[areaIdx].equipmentID, "IconType", null);

                                if (camera.GetCameraInfo(iaAreaImageData[fullAreaNo].imageInfo.cameraID, out cameraModel) == 0)
                                {
                                    iaAreaImageData[fullAreaNo].imageInfo.getTarget = cameraModel.GetTarget;
                                }
                            }
                        }
                        // A new Camera is created and disposed for each filled slot, so none stays
                        // open across iterations.
                        camera.Dispose();
                        camera = null;
                    }
                    else
                    {
                        // A slot outside the layout gets zero size and position and blank identity
                        // fields, so the serialized data describes it as empty.
                        iaAreaImageData[fullAreaNo].width = 0;
                        iaAreaImageData[fullAreaNo].height = 0;
                        iaAreaImageData[fullAreaNo].locationX = 0;
                        iaAreaImageData[fullAreaNo].locationY = 0;
                        iaAreaImageData[fullAreaNo].imageInfo.equipmentID = 0;
                        iaAreaImageData[fullAreaNo].imageInfo.equipmentName = "";
                        iaAreaImageData[fullAreaNo].imageInfo.equipmentType = 0;
                        iaAreaImageData[fullAreaNo].imageInfo.cameraID = 0;
                        iaAreaImageData[fullAreaNo].imageInfo.cameraCH = 0;
                        iaAreaImageData[fullAreaNo].imageInfo.cameraName = "";
                        iaAreaImageData[fullAreaNo].imageInfo.type = ""; //20130620
                        iaAreaImageData[fullAreaNo].imageInfo.additionImageInfo.alarmMessage = "";
                        iaAreaImageData[fullAreaNo].imageInfo.iconType = "";
                        iaAreaImageData[fullAreaNo].imageInfo.getTarget = 0;
                    }
                    // Serializes the slot that was just written. For a search-mapped slot,
                    // areaNo[areaIdx] names that same slot.
                    if (newlayoutflag == false)
                    {
                        wkString += imageInfoToString(fullAreaNo, iaAreaImageData);
                    }
                    else
                    {
                        wkString += imageInfoToString(areaNo[areaIdx], iaAreaImageData);
                    }


                }

                //CreateStringを使用すると、切替時点以降の属性情報のみ送信してしまうので、ここで作る
                wkString += "AreaMode:";
                // Each value sits between an opening and a closing copy of its tag name. For
                // example, SelectAreaNo 2 becomes "SelectArea:2:SelectArea".
                wkString += ((Int32)iaAreaMode).ToString("d");
                wkString += ":AreaMode";

                wkString += "SelectArea:";
                wkString += SelectAreaNo.ToString("d");
                wkString += ":SelectArea";

                // SpeedUp is added on every tick except the first one after a sequence start.
                // Sequence is always added.
                if (!_sequenceStartFlag)
                {
                    wkString += "SpeedUp:1:SpeedUp";
                }
                wkString += "Sequence:1:Sequence";

                // Only the first tick after a start turns area images off before the new layout is
                // sent.
                if (_sequenceStartFlag)
                {
                    allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                }

                // A resize happens only when the mode changes and either the old or the new layout
                // has more than 16 screens. For example, a change from 16 to 25 resizes, but a
                // change from 4 to 9 does not.
                if (areaModeOld != iaAreaMode)
                {
                    if (prevScreen > 16 || screenCount > 16)
                    {
                        liveMainFormIP_resize();
                    }
                }

                // A timeout of -1 waits without limit. The return value is not checked, and the
                // mutex is released right after the two sends, so those sends never interleave
                // with other holders of m_MutexMessage.
                WaitMutex(m_MutexMessage, -1);
                //内部に組み込んでいいメッセージだと思うのでやっておこうかな
                allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 1, (IntPtr)(int)iaAreaMode);
                allIP_SendMessageString(WMP_IMAGE_INFO_SET, wkString);

                ReleaseMutex(m_MutexMessage);

                //MessageあるとPopupMenuウインドウがうまく動かない場合があるのでこうした - 20170426
                //RectangleBoundsが表示されてる場合もPopupMenuが動かなくなることがあるようだ
                popupMsgSendToBack();
                //Sendのあとで画像更新を行わないと、画像が表示されないので
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
                // The popup window goes to the back for the refresh and is brought to the front
                // again afterwards.
                popupMsgBringToFront();

                // The flag is cleared here, but sequenceStarting still holds its value from the
                // start of the tick, so the snapshot block below skips the first tick.
                _sequenceStartFlag = false;
            }
            // Runs only when a SequenceChangingSleepTime value is configured and this is not the
            // first tick after a start.
            if (defaultTiming != 0 && !sequenceStarting)
            {
                Rectangle rect;
                Bitmap bitmap;

                try
                {
                    // Captures the screen pixels under the form's bounds into a 32-bit ARGB bitmap
                    // of the same size.
                    rect = this.RectangleToScreen(this.Bounds);

                    bitmap = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                    }

                    // The captured picture is laid over the form at its size and location while
                    // the other processes redraw.
                    picDummyScreen.Image = bitmap;
                    picDummyScreen.Size = this.Size;
                    picDummyScreen.Location = this.Location;
                    picDummyScreen.Visible = true;
                }
                catch
                {
                    // If the capture fails, the failure is only logged. The sleep still runs, and
                    // any image set on picDummyScreen before the failure is disposed afterwards.
                    APLog.Print("FullScreenForm", APLog.LogLevel.Print, "tmrSequence_Tick() catch");
                }

                // Blocks the tick for defaultTiming milliseconds before the overlay is removed.
                Thread.Sleep(defaultTiming);
                // The overlay is hidden and detached before its image is disposed, so the control
                // never holds a disposed image.
                picDummyScreen.Visible = false;
                Image oldImage = picDummyScreen.Image;
                picDummyScreen.Image = null;
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            // Advances through the groups with wraparound. With three groups the indexes run 0, 1,
            // 2, 0 and so on.
            if (_sequenceCount < _seqListModel.SeqCameraGroupData.Count - 1)
            {
                _sequenceCount++;
            }
            else
            {
                _sequenceCount = 0;
            }

            // While the form is hiding, the timer stays off, and the sequence stops at the next
            // index.
            if (!_hiding)
            {
                tmrSequence.Enabled = true;
            }
            camGrouping = null;

            // Elapsed milliseconds are taken from Environment.TickCount values.
            milliNew = Environment.TickCount;
            milliOld = milliNew - milliOld;
            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "tmrSequence_Tick() End time=" + milliOld);
        }

        //カメラの配列の様になっている状態から、AreaIndexにあわせて
        //配列に変換する処理
        //例を示す。
        
        //split 2
        //[0 1 2 3]     0->0
        // 90
        //[0 1 2 3]     1->1
        //-----------------
        //[0 1 2 3]     2->2
        // 90
        //[0 1 2 3]     3->3
        
        //split1
        // 1     0->0
        // 0->
        //-----

        //split 4   0->0
        //[4 5]      1->1
        //[6 7]      2->2
        //          3->3
        // 0
        // 90
        // new 
        //[0 1]      4->0
        //[2 3]      5->1
        //           6->2
        //           7->3

        //split 6    0->0
        //[6 7 8]    1->1
        //[9 10 11]  2->2
        //[12 13 14] 3->3
        //            4->4
        //            5->5
        // 90
        //[0 1 2]     6->0
        //[3 4 5]     7->1
        //            9->2
        //            10->3
        //            11->4
        //            12->5
        private int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo, out bool newLayoutFlag)
        {
            // Maps one full-grid slot to an index in the camera group, or returns -1 when the
            // layout leaves the slot unused. The 25, 36 and 49 layouts treat the full grid as rows
            // of 8. A slot in row r and column c is used when c is below the layout width n, and
            // maps to r*n+c. For example, with 25 screens, slot 9 (row 1, column 1) gives 9-3=6.
            // The 4, 6, 9, 16, 3, 7, 10 and 13 layouts search areaNo instead and set
            // newLayoutFlag. If a slot appears more than once, the last match wins. An unlisted
            // count gives -1 for every slot.
            int retNo = -1;
            newLayoutFlag = false;

            // The 301 and 302 codes both use the same areaNo search as a count of 3.
            if (screenCnt == 301 || screenCnt == 302)
            {
                screenCnt = 3;
            }
            switch (screenCnt)
            {
                case 1:
                    // The one-screen layout uses slot 0 only.
                    if (fullAreaNo == 0)
                    {
                        retNo = fullAreaNo;
                    }
                    break;
                case 4:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            retNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 6:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            retNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 9:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            retNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 16:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            retNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 25:
                    if (fullAreaNo >= 0 && fullAreaNo <= 4)
                    {
                        retNo = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 12)
                    {
                        retNo = fullAreaNo - 3;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 20)
                    {
                        retNo = fullAreaNo - 6;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 28)
                    {
                        retNo = fullAreaNo - 9;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 36)
                    {
                        retNo = fullAreaNo - 12;
                    }
                    break;
                case 36:
                    if (fullAreaNo >= 0 && fullAreaNo <= 5)
                    {
                        retNo = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 13)
                    {
                        retNo = fullAreaNo - 2;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 21)
                    {
                        retNo = fullAreaNo - 4;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 29)
                    {
                        retNo = fullAreaNo - 6;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 37)
                    {
                        retNo = fullAreaNo - 8;
                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 45)
                    {
                        retNo = fullAreaNo - 10;
                    }
                    break;
                case 49:
                    if (fullAreaNo >= 0 && fullAreaNo <= 6)
                    {
                        retNo = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 14)
                    {
                        retNo = fullAreaNo - 1;
                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 22)
                    {
                        retNo = fullAreaNo - 2;
                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 30)
                    {
                        retNo = fullAreaNo - 3;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 38)
                    {
                        retNo = fullAreaNo - 4;
                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 46)
                    {
                        retNo = fullAreaNo - 5;
                    }
                    else if (fullAreaNo >= 48 && fullAreaNo <= 54)
                    {
                        retNo = fullAreaNo - 6;
                    }
                    break;
                case 64:
                    // The 64 layout maps each slot to itself.
                    if (fullAreaNo >= 0 && fullAreaNo <= 63)
                    {
                        retNo = fullAreaNo;
                    }
                    break;

                case 3:
                case 7:
                case 10:
                case 13:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            retNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
            }

            return retNo;
        }

        /// <summary>
        /// Converts a camera count, or the 301 and 302 codes, to a display mode. Any value not
        /// listed, including a plain 3, yields OneMode.
        /// </summary>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            ImageAreaUC.AreaModeType retModeType = ImageAreaUC.AreaModeType.OneMode;
            switch (screenCnt)
            {
                case 1:
                    retModeType = ImageAreaUC.AreaModeType.OneMode;
                    break;
                case 4:
                    retModeType = ImageAreaUC.AreaModeType.FourAMode;
                    break;
                case 6:
                    retModeType = ImageAreaUC.AreaModeType.SixBMode;
                    break;
                case 9:
                    retModeType = ImageAreaUC.AreaModeType.NineMode;
                    break;
                case 16:
                    retModeType = ImageAreaUC.AreaModeType.SixteenMode;
                    break;
                case 25:
                    retModeType = ImageAreaUC.AreaModeType.TwentyFiveMode;
                    break;
                case 36:
                    retModeType = ImageAreaUC.AreaModeType.ThirtySixMode;
                    break;
                case 49:
                    retModeType = ImageAreaUC.AreaModeType.FortyNineMode;
                    break;
                case 64:
                    retModeType = ImageAreaUC.AreaModeType.SixtyFourMode;
                    break;
                case 7:
                    retModeType = ImageAreaUC.AreaModeType.SevenMode;
                    break;
                case 10:
                    retModeType = ImageAreaUC.AreaModeType.TenMode;
                    break;
                case 13:
                    retModeType = ImageAreaUC.AreaModeType.ThirteenMode;
                    break;
                case 301:
                    retModeType = ImageAreaUC.AreaModeType.ThreeAMode;
                    break;
                case 302:
                    retModeType = ImageAreaUC.AreaModeType.ThreeBMode;
                    break;
            }

            return retModeType;
        }
        #endregion

        #region リセット
        //リセット用
        public void ResetFrameStart()
        {
            // The reset timer starts only when both the LIVEREFRESH and LIVE options are present.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.LIVEREFRESH)
                    && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.LIVE))
            {
                int liveMax = SettingData.Instance.LiveMaxScreenNumber;
                int live1Max = SettingData.Instance.Live1MaxScreenNumber;
                int live2Max = SettingData.Instance.Live2MaxScreenNumber;
                int live3Max = SettingData.Instance.Live3MaxScreenNumber;
                int selectCnt = 0;
                // Counts how many of the four live maximum screen numbers are positive. The timer
                // is set only when at least three are.
                if (liveMax>0)
                {
                    selectCnt++;
                }
                if (live1Max>0)
                {
                    selectCnt++;
                }
                if(live2Max > 0)
                {
                    selectCnt++;
                }
                if(live3Max > 0)
                {
                    selectCnt++;
                }
                //音声付きの数が３つの場合はタイマーセット（２つの場合は音声付きカメラのみなのでリセットしない）
                if (selectCnt >= 3)
                {
                    int resetFrame = ConstantManager.Instance.GetAsInt("ResetFrameWindow");
                    //(分を設定してください。)
                    if (resetFrame != 0)
                    {
                        // ResetFrameWindow is given in minutes. For example, a value of 5 gives
                        // 300000 milliseconds. A value of 0 leaves the timer as it is.
                        tmrReset.Interval = resetFrame * 60 * 1000;	//min -> ms
                        tmrReset.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only disables tmrReset. The interval set by ResetFrameStart stays as it is.
        /// </summary>
        public void ResetFrameStop()
        { 
            //タイマーストップ
            tmrReset.Enabled = false;
        }
        #endregion

        #region 有効期限チェック処理
        //有効期限表示処理とタイマー設定
        public void ExpirationStart(DateTime totalExpiration)
        {
            // Stores the base time for the reminder popup, then starts the expiration timer.
            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "ExpirationStart");
            _dispLicenceRegistMessageTime = totalExpiration;

            int wkDispLicenceRegistMessageTime = ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime");
            // DispLicenceRegistMessageTime is used as the reminder interval in hours only when it
            // is between 1 and 24. Any other value gives an interval of 1.
            if (wkDispLicenceRegistMessageTime > 0 && wkDispLicenceRegistMessageTime < 25)
            {
                _dispLicenceRegistMessageInterval = wkDispLicenceRegistMessageTime;
            }
            else
            {
                _dispLicenceRegistMessageInterval = 1;
            }

            // Once an expiry has been detected, the next check runs after 100 milliseconds.
            // Otherwise it runs after 600000 milliseconds, which is 10 minutes.
            if (_expiredState == true)
            {
                tmrExpiration.Interval = 100;
                tmrExpiration.Enabled = true;
            }
            else
            {
                tmrExpiration.Interval = 600000;
                tmrExpiration.Enabled = true;
            }
        }

        //有効期限チェックタイマー停止処理
        public void ExpirationStop()
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "ExpirationStop()");
            tmrExpiration.Enabled = false;
        }

        /// <summary>
        /// On each tick, the method may show the reminder popup, then runs the licence checks. If
        /// they pass, the timer is re-armed. If they fail, a warning is shown, _expiredState is set
        /// and the main window is told to stop, without re-arming the timer.
        /// </summary>
        private void tmrExpiration_Tick(Object sender, EventArgs e)
        {
            //このログいるのかよく分からんかったが、店舗での解析用にやっておこう--20170515
            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "tmrExpiration_Tick() Start");
            try
            {
                // The timer is disabled at the start of the tick. Only the not-expired path turns
                // it back on.
                tmrExpiration.Enabled = false;

                //システムメッセージ（有効期限メッセージ）表示
                if (ConstantManager.Edition == ConstantManager.EditionType.STANDARD)
                {
                    // The reminder applies only when the setting is absent or equals 1.
                    if (!ConstantManager.Instance.CheckKey("DispLicenceRegistMessageTime")
                        || ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime") == 1)
                    {
                        // The popup shows when the reminder interval has passed since the last
                        // popup, or when that time lies in the future. The time is then reset to
                        // now.
                        TimeSpan sp = DateTime.Now - _dispLicenceRegistMessageTime;
                        //１時間以上經過後表示する
                        if (sp.TotalHours >= _dispLicenceRegistMessageInterval || sp.TotalHours < 0)
                        {
                            AsDateTime now = new AsDateTime(DateTime.Now);
                            ShowPopUpAlarmMessage(0,
                                                      0,
                                                      String.Empty,
                                                      String.Empty,
                                                      String.Empty,
                                                      now,
                                                      3,
                                                      _dispPopupMessageCount);
                            _dispLicenceRegistMessageTime = DateTime.Now;
                        }
                    }
                }

                bool expiredFlg = false;

                //エディションの検査
                RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

                // Demo版の場合は有効期限チェック期日内チェック
                if (ConstantManager.Edition == ConstantManager.EditionType.STANDARD)
                {
                    int dummy = 0;
                    // The main key counts as expired in three cases: its registration period check
                    // fails, the clock is before the licence start date, or the clock is earlier
                    // than it was at the previous check.
                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfoMain.RegistrationDate, ref dummy))
                    {
                        expiredFlg = true;
                    }
                    else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        expiredFlg = true;
                    }
                    else if (DateTime.Now < _expiredProcessingTime)
                    {
                        expiredFlg = true;
                    }
                }

                //オプションの設定
                List<RegistKeyInfoOption> infoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
                for (int i = 0; i < infoOption.Count; i++)
                {
                    // The same three checks are applied to each enabled option whose category
                    // marks it as time-limited. Any single failure is enough to count as expired.
                    if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)infoOption[i].Function) && infoOption[i].Category == 2) // レジスト定義値(0:追加オプション 1:VMSインストール 2:期限有無)
                    {
                        int dummy = 0;
                        //Demo版の場合は有効期限チェック期日内チェック
                        if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(infoOption[i].RegistrationDate, ref dummy))
                        {
                            expiredFlg = true;
                        }
                        else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                        {
                            expiredFlg = true;
                        }
                        else if (DateTime.Now < _expiredProcessingTime)
                        {
                            expiredFlg = true;
                        }
                    }
                }
                // Records this check's time for the next tick's backwards-clock comparison. This
                // happens whether or not the checks passed.
                _expiredProcessingTime = DateTime.Now;

                if (expiredFlg == true)
                {
                    MessageBox.Show(this,
                                    _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR1") +
                                    "\r\n" +
                                    _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR2") +
                                    "\r\n" +
                                    _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR3"),
                                    _mainRM.GetString("TIM_MSG_CAPTION_DEMO_EXPIRED"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    _expiredState = true;


                    //シャットダウンマネージャーにメソッドを作り終了処理を行う
                    //1を設定してシャットダウンする。
                    ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.NORMAL_CLOSE;
                    //シャットダウン処理後に、システム状態をTimeOutに変更します。
                    _hWnd = FindWindow(null, _mainFromName);
                    // If the main window is not found, the method returns without logging the end,
                    // and the timer stays disabled.
                    if (0 == _hWnd)
                    {
                        return;
                    }

                    // Asks the main window to stop, after the close type has been set to
                    // NORMAL_CLOSE above.
                    SendMessage((IntPtr)_hWnd, WM_FULL_C_STOP, 0, IntPtr.Zero);
                }
                else
                {
                    tmrExpiration.Enabled = true;
                }
            }
            catch
            {
                throw;
            }

            APLog.Print("FullScreenForm", APLog.LogLevel.Print, "tmrExpiration_Tick() End");
        }
        #endregion

        #region "Mutexを解除するだけのメソッド"
        /// <summary>
        /// Waits on the mutex for up to timeout milliseconds, where -1 means no limit. It returns
        /// false on timeout or when the mutex was abandoned. An AbandonedMutexException still
        /// leaves the mutex owned by the waiting thread, so the caller's release is still needed in
        /// that case.
        /// </summary>
        private bool WaitMutex(Mutex mutex, int timeout)
        {
            bool ret;

            try
            {
                ret = mutex.WaitOne(timeout, false);
            }
            catch (AbandonedMutexException err)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Print, err.ToString());
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Releases the mutex when it is not null. An AbandonedMutexException is logged and not
        /// rethrown.
        /// </summary>
        private void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException err)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Print, err.ToString());
            }
        }
        #endregion
    }
}
