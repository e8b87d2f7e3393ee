/*
 * Decides, when a display area is switched to another camera, whether the video control already in
 * that area's panel can be kept and retargeted or must be destroyed and rebuilt.
 * CreateActiveXForSequenceSpeedup finds the panel tagged with the area number and examines its
 * first IVideoActiveX child. It uses IsSameActiveX, which compares the old and new equipment's
 * IconType, to choose a branch. A reused control has its event registration moved, its ids
 * overwritten, its titles redrawn (positions from ChangeCameraTextPositionType) and its MOR and
 * fisheye state reset. A rejected control is unhooked and disposed, then CreateAddVideoControl
 * builds a new one.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
    #region "プライベートメソッド"

    // No-61 High speed multi screen display.
    /// <summary>
    /// ＡｃｔｉｖｅＸ生成（連続表示高速化対応版）
    /// </summary>
    /// <param name="imageInfo">映像情報</param>
    /// <param name="areaNo">エリアNo</param>
        private int CreateActiveXForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() area=" + areaNo.ToString("d"));
            // Carries the keep-or-replace decision out of the inner loop; it stays false when the
            // panel holds no IVideoActiveX, which leads to creating a control unless cameraID is
            // 0.
            bool isSame = false;
            // Holds the result of whichever of StartPCMOR, SetMORMode or CreateAddVideoControl ran
            // last, or 0 if none ran.
            int ret = 0;

            foreach (Control ctr in Controls)
            {
                // Only the panel whose Tag equals areaNo is handled, and every path below breaks
                // the outer loop, so at most one panel is touched per call.
                if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                {
                    foreach (Control ctr2 in ctr.Controls)
                    {
                        // Only video controls are examined; both branches below break, so only the
                        // first one found in the panel is ever considered.
                        if (!(ctr2 is IVideoActiveX))
                        {
                            continue;
                        }

                        // 同一ActiveXかチェック
                        IVideoActiveX ax = (IVideoActiveX)ctr2;

                        isSame = IsSameActiveX(ax.EquipmentId, imageInfo.equipmentID);

                        string iconType = "";
                        if (isSame)
                        {
                            iconType = EquipmentManager.Instance.GetInfo(ax.EquipmentId, "IconType");
                            // ASR500 and VI can be hosted either as a UserControl or as an AxHost.
                            // If getTarget asks for the other hosting kind, the control cannot be
                            // reused. For example, an existing VI hosted as a UserControl with
                            // getTarget 2 sets isSame to false and is rebuilt.
                            if (iconType == "ASR500" || iconType == "VI")
                            {
                                if ((ax.UserControl != null && imageInfo.getTarget == 2) ||
                                    (ax.AxHost != null && imageInfo.getTarget == 1))
                                {
                                    isSame = false;
                                }
                            }
                        }

                        if (isSame)
                        {
                            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() ActiveX破棄しない");
                            // Events are unregistered under the old equipment and camera ids
                            // before those ids are overwritten below, so this must stay ahead of
                            // the assignments.
                            EquipmentManager.Instance.DeleteActiveXEvent(ax, ax.EquipmentId, ax.CameraId);
                            EquipmentManager.Instance.AddActiveXEvent(ax, imageInfo.equipmentID, imageInfo.cameraID);

                            // Read while ax.EquipmentId still holds the old id, so this is the
                            // type of the equipment being replaced.
                            iconType = EquipmentManager.Instance.GetInfo(ax.EquipmentId, "IconType");

                            // ASR500及びVIは、SequenceSpeedup済みの状態から次数別画面構成時に、SequenceCloseを通らない。
                            if (iconType == "ASR500" || iconType == "VI")
                            {
                                // Only UserControl-hosted ASR500 or VI controls are closed
                                // explicitly here; an AxHost-hosted one is reused without a close
                                // call.
                                if (ax.UserControl != null)
                                {
                                    if (iconType == "ASR500")
                                    {
                                        ((EvVideo)ax.UserControl).svClose(); // Close処理を呼ぶ。
                                    }
                                    else if (iconType == "VI")
                                    {
                                        ((VIVideo)ax.UserControl).svClose(); // Close処理を呼ぶ。
                                    }
                                }
                            }

                            // From here on the reused control is bound to the new equipment and
                            // camera.
                            ax.EquipmentId = imageInfo.equipmentID;
                            ax.CameraId = imageInfo.cameraID;

                            if (_cameraTextVisible)   // カメラタイトル表示
                            {
                                if (_cameraTitleArbitrarySetup)
                                {
                                    // カメラ情報の取得
                                    OperationDataModel.EquipmentModel eqp = null;
                                    // Arbitrary titles are keyed by the equipment's IP address and
                                    // channel, taken from _area[areaNo].imageInfo rather than from
                                    // the imageInfo parameter.
                                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_area[areaNo].imageInfo.equipmentID, ref eqp);

                                    string cameraTitle_1 = ConstantManager.Instance.GetCameraTitle(eqp.IPAddress, _area[areaNo].imageInfo.cameraCH, 1);
                                    string cameraTitle_2 = ConstantManager.Instance.GetCameraTitle(eqp.IPAddress, _area[areaNo].imageInfo.cameraCH, 2);

                                    int txSize = 32;
                                    int tySize = 32;

                                    // Each title line uses its own font size when that override is
                                    // active, otherwise the shared _cameraTextSize; 0xffffff draws
                                    // the text in white.
                                    if (_cameraTitleLine1Active)
                                    {
                                        if (_cameraTitleFontSize1Active)
                                        {
                                            txSize = _cameraTitleFontSize1;
                                        }
                                        else
                                        {
                                            txSize = _cameraTextSize;
                                        }
                                        ax.SetTitle(1, cameraTitle_1,
                                                    _cameraTitleX1, _cameraTitleY1, 0,
                                                    this.Font.Name, txSize, 0xffffff, 0, 0);
                                    }

                                    if (_cameraTitleLine2Active)
                                    {
                                        if (_cameraTitleFontSize2Active)
                                        {
                                            tySize = _cameraTitleFontSize2;
                                        }
                                        else
                                        {
                                            tySize = _cameraTextSize;
                                        }
                                        ax.SetTitle(2, cameraTitle_2,
                                                    _cameraTitleX2, _cameraTitleY2, 0,
                                                    this.Font.Name, tySize, 0xffffff, 0, 0);
                                    }
                                }
                                else
                                {
                                    // Fixed-position mode converts the position kind to
                                    // coordinates and also passes the kind itself as an int
                                    // alongside them.
                                    int cameraPositionX, cameraPositionY;
                                    ChangeCameraTextPositionType(_cameraTextPosition, out cameraPositionX,
                                                                out cameraPositionY);

                                    ax.SetTitle(1, _area[areaNo].imageInfo.cameraName,
                                                cameraPositionX, cameraPositionY, (int) _cameraTextPosition,
                                                this.Font.Name, _cameraTextSize, 0xffffff, 0, 0);
                                }
                            }

                            // Fisheye preset and PTZ data belong to the previous camera, so they
                            // are cleared before the new camera is used.
                            ax.DeleteFishEyePresetInfo();
                            ax.DeleteFishEyePtzInfo();

                            // MOR handling runs only when the pcMOR licence option is present and
                            // _pcMorCheckFlag is set; otherwise the control's MOR state is left
                            // untouched.
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.pcMOR) == true
                                && _pcMorCheckFlag == true)
                            {
                                // MOR starts only if it is enabled for this camera and the parent
                                // screen count does not exceed PcMorMaxScreen. Distortion
                                // correction is turned off first.
                                if (PCMORComponent.Instance.GetPCMOREnable(ax.CameraId) == true && _parentimageCount <= PCMORComponent.Instance.PcMorMaxScreen)
                                {
                                    ax.FishEyeDecodeEnabled = 0;    // 歪み補正OFF
                                    ret = PCMORComponent.Instance.StartPCMOR(ax, ax.CameraId, true, _imageCount);
                                }
                                else
                                {
                                    // PCMORを自動起動から上げてからEv用にOnになっていたら戻さなければならない。
                                    ax.PcMorEnable = false;
                                    // The fallback switches MOR off, removes title slot 4 and the
                                    // MOR text, and restores fisheye decoding from
                                    // DistortionCorrectionEnable.
                                    ret = ax.SetMORMode(Convert.ToInt32(false));
                                    ax.DeleteTitle(4);
                                    ax.MorTextEnable = false;
                                    if (ax.DistortionCorrectionEnable)
                                    {
                                        ax.FishEyeDecodeEnabled = 1;
                                    }
                                    else
                                    {
                                        ax.FishEyeDecodeEnabled = 0;
                                    }
                                }
                            }
                            // Leaves isSame true so the check after the loop skips creating a new
                            // control.
                            isSame = true;
                            break;
                        }
                        else
                        {
                            // 異なるActiveXなので、削除する
                            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() ActiveX破棄する");
                            // Eventハンドラ削除
                            ax.Click -= new EventHandler(this.Area_Click);
                            // Each removal must match a handler added when the control was
                            // created; MouseUp carries two handlers, Area_MouseUp and
                            // Area_DragAndZoom, so both are removed.
                            ax.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            ax.BlackImage -= new EventHandler(this.Area_BlackImage);
                            ax.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            ax.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                            ax.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                            ax.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                            ax.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);
                            ax.EvError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(this.Area_EvVideo_Error);
                            ax.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.VIApi.PlayStatusArgs>(this.Area_EvVideo_PlayStatus);
                            ax.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.VIApi.RecordStatus>(this.Area_EvVideo_RecordStatus);
                            ax.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.VIApi.SearchStatus>(this.Area_EvVideo_SearchStatus);
                            ax.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(this.Area_EvVideo_DownloadStatus);

                            // コントロール破棄
                            if (ax.AxHost != null)
                            {
                                ((AxHost)ax).ContextMenuStrip = null;
                                ((AxHost)ax).Dispose();
                            }
                            else
                            {
                                ((UserControl)ax).ContextMenuStrip = null;
                                // UserControl-based players are chosen by runtime type name so
                                // that the matching svClose runs before Dispose.
                                Type t = ax.GetType();
                                if (t.Name.Equals(CTRNAME_EVVIDEO))
                                    ((EvVideo)ax).svClose();
                                else if (t.Name.Equals(CTRNAME_VIVIDEO))
                                    ((VIVideo)ax).svClose(); // Close処理を呼ぶ。
                                ((UserControl)ax).Dispose();
                            }

                            // A false isSame after this break makes the code below create a
                            // replacement in the same panel.
                            ax = null;
                            isSame = false;
                            break;
                        }
                    }

                    // A cameraID of 0 means nothing is shown: the old control may already be
                    // disposed, but no new one is created.
                    if (isSame || imageInfo.cameraID == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Builds the new control inside the same panel using the requested stream
                        // type, then AxChangeASR500 runs.
                        ret = CreateAddVideoControl(ctr, areaNo, imageInfo.streamType);

                        AxChangeASR500();

                        break;
                    }
                }
            }
            // Returns 0 when the control was reused without MOR changes, when no matching panel
            // exists, or when cameraID is 0.
            return ret;
        }

        /// <summary>
        /// ＡｃｔｉｖＥＸ同一チェック
        /// </summary>
        /// <param name="beforeId">変更前機器ID</param>
        /// <param name="afterId">変更後機器ID</param>
        /// <returns>true:同一ActiveXを使用可</returns>
        private bool IsSameActiveX(int beforeId, int afterId)
        {
            bool ret;
            // Both types come from the same IconType lookup. Equal types always share a control.
            // HD300, ASR500 or VI on either side forces a new one, and any other pair of differing
            // types may reuse. For example, HD300 to HD300 gives true, HD300 to VI gives false.
            string typeBefore = EquipmentManager.Instance.GetInfo(beforeId, "IconType");
            string typeAfter = EquipmentManager.Instance.GetInfo(afterId, "IconType");

            if (typeBefore == typeAfter)
            {
                ret = true;
            }
            else if ("HD300" == typeBefore || "HD300" == typeAfter)
            {
                ret = false;
            }
            else if ("ASR500" == typeBefore || "ASR500" == typeAfter)
            {
                ret = false;
            }
            else if ("VI" == typeBefore || "VI" == typeAfter)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// カメラ名表示位置変換
        /// </summary>
        /// <param name="cameraPosition">カメラ名表示位置区分</param> 
        /// <param name="x">位置設定Ｘ</param> 
        /// <param name="y">位置設定Ｙ</param> 
        private void ChangeCameraTextPositionType(CameraTextPositionType cameraPosition, out int x, out int y)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChageCameraTextPositionType()");
            // Free, or any value not listed, leaves the coordinates at 0,0.
            x = 0;
            y = 0;
            switch (cameraPosition)
            {
                // The x values 6, 320 and 634 select left, centre and right, and y 0 or 480
                // selects top or bottom; the position kind is passed separately to SetTitle.
                case CameraTextPositionType.TopLeft:         // 左上
                    x = 6;
                    y = 0;
                    break;
                case CameraTextPositionType.TopCenter:       // 中央上
                    x = 320;
                    y = 0;
                    break;
                case CameraTextPositionType.TopRight:        // 右上
                    x = 634;
                    y = 0;
                    break;
                case CameraTextPositionType.BottomLeft:      // 左下
                    x = 6;
                    y = 480;
                    break;
                case CameraTextPositionType.BottomCenter:    // 中央下
                    x = 320;
                    y = 480;
                    break;
                case CameraTextPositionType.BottomRight:     // 右下
                    x = 634;
                    y = 480;
                    break;
                case CameraTextPositionType.Free:            // フリー
                    break;
            }
        }

    #endregion "プライベートメソッド"
    }
}
