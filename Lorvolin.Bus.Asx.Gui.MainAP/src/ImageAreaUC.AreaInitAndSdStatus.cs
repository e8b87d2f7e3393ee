/*
 * Manages the per-area video panels: it finds an area's video control or information bar, compares
 * equipment IDs across areas, reads and writes SD recording status, tears areas down and restarts
 * playback. Each area is a child panel named CTRNAME_PANEL whose Tag holds the area number. The
 * panel holds a video control named CTRNAME_VIDEO or CTRNAME_EVVIDEO, which implements
 * IVideoActiveX, and an information bar named CTRNAME_INFO. Most lookups go through
 * GetIVideoActiveXOfSpecifiedArea, and the SD status methods act on the area in _selectPositon.
 * The teardown paths stop playback first, then detach handlers and context menus, and then
 * dispose.
 */
using System.Windows.Forms;
using System;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class ImageAreaUC : UserControl
    {
        #region Public Method

        /// <summary>
        /// 高速シーケンス時に指定エリアの映像を停止する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        private void StopImageForSequenceSpeedup(int areaNo, Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus networkErrorStatus)
        {
            // Stops one area's playback without leaving its last frame on screen. When the area
            // has no usable video control, it does nothing beyond logging.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "StopImageForSequenceSpeedup() Start area=" + areaNo.ToString());
            FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // LeaveImageEnable is set before StopVideoActiveX so that the stop already sees it.
            // networkErrorStatus and areaNo are passed through unchanged.
            if (targetVideo != null)
            {
                // 再生終了時に最終フレームを静止画として残さないインターフェースを呼ぶ
                targetVideo.LeaveImageEnable = 1;
                // 再生を停止する
                StopVideoActiveX(targetVideo, networkErrorStatus, areaNo);
            }
            targetVideo = null;
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "StopImageForSequenceSpeedup() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 同装置ＩＤであるかをチェックする
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <returns>視判結果</returns>
        private bool CheckSameEquipmentInEquipmentId(int equipmentId, int areaNo)
        {
            // Returns true only when the area has a video control and that control's EquipmentId
            // equals equipmentId. An empty or disposing area gives false. Example: area 2 showing
            // equipment 15 gives true for equipmentId 15 and false for 16.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "CheckSameEquipmentInEquipmentId() area=" + areaNo.ToString());
            FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if ((targetVideo != null) && (targetVideo.EquipmentId == equipmentId))
            {
                targetVideo = null;
                return true;
            }
            targetVideo = null;
            return false;
        }

        /// <summary>
        /// 同一機器であるかをチェックする
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <returns>視判結果</returns>
        private bool CheckSameEquipmentInAreaNo(int areaNo)
        {
            // Tells whether the equipment shown in areaNo is also shown in some other area.
            // Returns false when areaNo has no video control, because then nothing is compared.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "CheckSameEquipmentInAreaNo() area=" + areaNo.ToString());
            
              FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);

              if (targetVideo != null)
              {
                  // Scans every other panel, meaning one whose Tag differs from areaNo, and each
                  // video child in it, returning at the first equal EquipmentId. Example: if areas
                  // 0 and 3 both show equipment 12, the call for area 0 returns true when it
                  // reaches area 3. Unlike the lookup helper, this scan does not skip controls
                  // that are being disposed.
                  foreach (Control pa in this.Controls)
                  {
                      // (int)pa.Tag unboxes, so each panel's Tag must be a boxed int; any other
                      // type throws InvalidCastException.
                      if (pa.Name.Equals(CTRNAME_PANEL) && (int)pa.Tag != areaNo)
                      {
                          foreach (Control co in pa.Controls)
                          {
                              if (co.Name.Equals(CTRNAME_VIDEO) || co.Name.Equals(CTRNAME_EVVIDEO))
                              {
                                  if (((FW.Equipments.IVideoActiveX)co).EquipmentId == targetVideo.EquipmentId)
                                  {
                                      return true;
                                  }
                              }
                          }
                      }
                  }
              }

            

            return false; 
        }

        /// <summary>
        /// 録画状態取得
        /// (完全戻し再生用)
        /// </summary>
        /// <param name="streemIdx">ストリーム番号</param>
        /// <param name="SDRecStatus">録画状態</param>
        /// <returns>処理結果(true:正常終了/false:エラー)</returns>
        public bool GetSDRecordingStateSelectArea(int streemIdx, ref int SDRecStatus)
        {
            #region === 処理開始 ===
            // Reads the live recording state straight from the selected area's video control
            // without sending a command. When the selected area has no video control, ret stays
            // false and SDRecStatus keeps the caller's value.
            Boolean ret = false;
            FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (targetVideo != null)
            {
                // Only streams 1 and 2 map to control properties. Any other index writes 0 and
                // still counts as success, so streemIdx 3 yields SDRecStatus 0 and true.
                switch (streemIdx)
                {
                    // ストリーム１
                    case 1:
                        // The value is copied as the control reports it; no mapping or range check
                        // happens here.
                        SDRecStatus = targetVideo.SDRecordingState1;
                        break;
                    // ストリーム２
                    case 2:
                        SDRecStatus = targetVideo.SDRecordingState2;
                        break;
                    // 上記以外
                    default:
                        SDRecStatus = 0;
                        break;
                }

                ret = true;
            }
            return ret;

            #endregion
        }

        /// <summary>
        /// SDﾒﾓﾘｽﾃｰﾀｽ問い合わせコマンド(live)
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <returns>ret</returns>
        public bool CheckSDStatusCommand(int equipmentId)
        {
            // Sends the COMMANDNAME_SDSTATUS query through the CommandManager singleton for the
            // given equipment and reports only whether it succeeded. The returned command object
            // is not read here.
            bool ret = false;

            // クエリーコマンドパラメータの作成
            Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();

            // 機器IDの設定
            parameter.EquipmentId = equipmentId;

            // コマンド実行
            FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, parameter);

            // 結果判定
            if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
            {
                // Any CommandStatus other than Success leaves ret false.
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 録画状態取得
        /// (過去映像、バックアップ再生用)
        /// </summary>
        /// <param name="streemIdx">ストリーム番号</param>
        /// <param name="SDRecStatus">録画状態</param>
        /// <returns>処理結果(true:正常終了/false:エラー)</returns>
        public bool GetPastSDStatusSelectArea(int streemIdx, ref int SDRecStatus)
        {
            #region === 処理開始 ===
            // Unlike GetSDRecordingStateSelectArea, this takes the state from a fresh
            // COMMANDNAME_SDSTATUS query for the selected area's equipment, not from the control's
            // properties. Returns false with SDRecStatus untouched when there is no video control
            // or the query does not succeed.
            Boolean ret = false;
            FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (targetVideo != null)
            {
                // クエリーコマンドパラメータの作成
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();

                // 機器IDの設定
                parameter.EquipmentId = targetVideo.EquipmentId;

                // コマンド実行
                FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, parameter);

                // 結果判定
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
                {
                    // On success the command object is cast to ISDStatus, so a command of another
                    // type throws InvalidCastException instead of returning false.
                    Logic.Equipments.ISDStatus CameraSDStatus = (Logic.Equipments.ISDStatus)commandInfo.Command;

                    // Same index mapping as the live variant: streams 1 and 2 read GetSDStatus
                    // with that number, and other indexes write 0 and still return true.
                    switch (streemIdx)
                    {
                        // ストリーム１
                        case 1:
                            SDRecStatus = CameraSDStatus.GetSDStatus(1);
                            break;
                        // ストリーム２
                        case 2:
                            SDRecStatus = CameraSDStatus.GetSDStatus(2);
                            break;
                        // 上記以外
                        default:
                            SDRecStatus = 0;
                            break;
                    }

                    ret = true;
                }
            }
            return ret;

            #endregion
        }

        /// <summary>
        /// 録画状態セット
        /// (過去映像、バックアップ再生用)
        /// </summary>
        /// <param name="streemIdx">ストリーム番号</param>
        /// <param name="SDRecStatus">録画状態</param>
        /// <returns>処理結果(true:正常終了/false:エラー)</returns>
        public bool SetPastSDStatusSelectArea(int streemIdx, int SDRecStatus)
        {
            #region === 処理開始 ===
            // Queries the selected area's equipment in the same way as GetPastSDStatusSelectArea,
            // then writes SDRecStatus into the ISDStatus object that the query returned. Returns
            // false when there is no video control or the query fails.
            Boolean ret = false;
            FW.Equipments.IVideoActiveX targetVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (targetVideo != null)
            {
                // クエリーコマンドパラメータの作成
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter parameter = new FW.Common.QueryCommandParameter();

                // 機器IDの設定
                parameter.EquipmentId = targetVideo.EquipmentId;

                // コマンド実行
                FW.Common.CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, parameter);

                // 結果判定
                if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
                {
                    Logic.Equipments.ISDStatus CameraSDStatus = (Logic.Equipments.ISDStatus)commandInfo.Command;

                    // Stream indexes other than 1 and 2 write nothing, yet ret still becomes true,
                    // so a true result does not prove that a value was stored.
                    switch (streemIdx)
                    {
                        // ストリーム１
                        case 1:
                            CameraSDStatus.SetSDStatus(1, SDRecStatus);
                            break;
                        // ストリーム２
                        case 2:
                            CameraSDStatus.SetSDStatus(2, SDRecStatus);
                            break;
                    }

                    ret = true;
                }
            }
            return ret;
            #endregion
        }
        #endregion


        #region Private Method

        #region ImageArea取得
        /// <summary>
        /// 指定されたエリア番号のIVideoActiveXオブジェクトを取得する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>IVideoActiveXオブジェクト：該当エリアが存在しない場合NULL</returns>
        private FW.Equipments.IVideoActiveX GetIVideoActiveXOfSpecifiedArea(int areaNo)
        {
            // Returns the first video control in the first panel whose Tag equals areaNo. Panels
            // and children that are being disposed are skipped, so a control in the middle of
            // teardown is never returned.
            foreach (Control parentControl in this.Controls)
            {
                // Tag.Equals(areaNo) compares against a boxed int, so a Tag holding another
                // numeric type, such as a long, never matches.
                if ((parentControl.Disposing == false) && parentControl.Name.Equals(CTRNAME_PANEL) && parentControl.Tag.Equals(areaNo))
                {
                    foreach (Control childControl in parentControl.Controls)
                    {
                       // Both video names are accepted, so callers receive either kind of control
                       // through the shared IVideoActiveX interface. The cast requires every child
                       // with one of those names to implement it.
                       if ((!childControl.Disposing) && (childControl.Name.Equals(CTRNAME_VIDEO) || childControl.Name.Equals(CTRNAME_EVVIDEO)))
                       {
                            return (FW.Equipments.IVideoActiveX)childControl;
                        }
                    }
                }
            }

            // null means there is no matching panel or no usable video control in it; the callers
            // here test for it before use.
            return null;
        }

        /// <summary>
        /// 指定されたエリア番号のImageInformationBarオブジェクトを取得する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>ImageInformationBarオブジェクト：該当エリアが存在しない場合NULL</returns>
        private ImageInformationBar GetImageInformationBarOfSpecifiedArea(int areaNo)
        {
            // Uses the same panel search as the video lookup but looks for the child named
            // CTRNAME_INFO. It does not skip disposing controls, and it returns null when no panel
            // or bar matches.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "GetImageInformationBarOfSpecifiedArea() area=" + areaNo.ToString());
            foreach (Control parentControl in this.Controls)
            {
                if (parentControl.Name.Equals(CTRNAME_PANEL) && parentControl.Tag.Equals(areaNo))
                {
                    foreach (Control childControl in parentControl.Controls)
                    {
                        if (childControl.Name.Equals(CTRNAME_INFO))
                        {
                            return (ImageInformationBar)childControl;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 指定された映像の表示エリア番号を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>エリア番号：該当エリアが存在しない場合-1</returns>
        private int GetAreaNo(int equipmentId, int cameraId)
        {
            // Finds the area that shows a given equipment and camera pair. The first match in
            // control order wins, so if two areas show the same camera only the earlier one is
            // reported.
            foreach (Control parentControl in this.Controls)
            {
                if (parentControl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control childControl in parentControl.Controls)
                    {
                        if (childControl.Name.Equals(CTRNAME_VIDEO) || childControl.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            // Every child with a video name is cast to IVideoActiveX, and both
                            // EquipmentId and CameraId must match.
                            FW.Equipments.IVideoActiveX targetVideoActiveX = (FW.Equipments.IVideoActiveX)childControl;
                            if (targetVideoActiveX.EquipmentId == equipmentId && targetVideoActiveX.CameraId == cameraId)
                            {
                                // The area number is read from the video control's own Tag rather
                                // than the panel's, so video controls must also carry their area
                                // number as a boxed int.
                                return (int)childControl.Tag;
                            }
                        }
                    }
                }
            }

            // -1 signals that no area shows that equipment and camera.
            return -1;
        }

        #endregion

        #region 非必要画面delete
        /// <summary>
        /// 全エリア削除
        /// </summary>
        /// <returns>void</returns>
        private void DeleteAllImageArea()
        {
            // Tears down every child of this control, not only the panels named CTRNAME_PANEL,
            // together with every control inside each one. All playback is first stopped with
            // NetworkErrorStatus.Test, so no output control is released while it is still playing.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteAllImageArea() Start");
            // 映像出力コントロールを解放する前には映像を停止しておく
            StopAllImage(Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus.Test);


            // FormのWidthとHeight更新前に行う
            // VideoActiveXコントロールを削除
            int parentControlCount = this.Controls.Count;
            // Both loops count down from the last index because Dispose removes a control from its
            // parent's collection. Counting upward would skip every second control once the first
            // one is removed.
            for (int i = parentControlCount - 1; i >= 0; i--)
            {
                int childControlCount = this.Controls[i].Controls.Count;
                for (int j = childControlCount - 1; j >= 0; j--)
                {
                    // CUはVideoActiveXにキャスト
                    FW.Equipments.IVideoActiveX target = (this.Controls[i].Controls[j] as FW.Equipments.IVideoActiveX);

                    // Each handler is removed using a new delegate. Delegate removal matches on
                    // target and method, so this detaches any earlier subscription of the same
                    // handler method, and removing one that was never attached does nothing.
                    if (target != null)
                    {
                        target.Click -= new EventHandler(Area_Click);
                        target.DoubleClick -= new EventHandler(Area_DoubleClick);
                        target.BlackImage -= new EventHandler(Area_BlackImage);

                        target.MouseDown -= new MouseEventHandler(Area_MouseDown);
                        target.MouseUp -= new MouseEventHandler(Area_MouseUp);
                        // MouseUp carries two handlers, Area_MouseUp and Area_DragAndZoom, and
                        // both have to be removed.
                        target.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                        target.MouseWheel -= new MouseEventHandler(Area_MouseWheel);
                        target.MouseClick -= new MouseEventHandler(Area_PanTiltClick);

                        target.EvError -= new EventHandler<CALRIVEX.Lib.EvApi.ErrorArgs>(Area_EvVideo_Error);
                        target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.EvApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                        target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.EvApi.RecordStatus>(Area_EvVideo_RecordStatus);
                        target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.EvApi.SearchStatus>(Area_EvVideo_SearchStatus);
                        target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.EvApi.DownloadStatus>(Area_EvVideo_DownloadStatus);

                        #region 20130130追加
                        // A null AxHost marks a managed control: a VIVideo, or otherwise one cast
                        // to EvVideo. svClose is called on it before the Dispose below, while
                        // ActiveX-hosted controls are only disposed.
                        if (target.AxHost == null)
                        {
                            if (target.GetType() == typeof(Logic.Equipments.Common.VIVideo))
                            {
                                ((Logic.Equipments.Common.VIVideo)target).svClose();
                            }
                            else
                            {
                                ((Logic.Equipments.Common.EvVideo)target).svClose();
                            }
                        }
                        #endregion
                    }


                    // 情報バーのイベント解除
                    ImageInformationBar target2 = (this.Controls[i].Controls[j] as ImageInformationBar);

                    // Before disposal, an information bar gets its tooltip reset, its handlers
                    // detached, its text, icon and context menu cleared, and its size and location
                    // zeroed.
                    if (target2 != null)
                    {
                        target2.InitializeToolTip();

                        target2.Click -= new EventHandler(Area_Click);
                        target2.DoubleClick -= new EventHandler(Area_DoubleClick);

                        target2.MouseDown -= new MouseEventHandler(Area_MouseDown);
                        target2.MouseUp -= new MouseEventHandler(Area_MouseUp);
                        target2.MouseUp -= new MouseEventHandler(Area_DragAndZoom);

                        target2.TextAreaA = null;
                        target2.TextAreaB = null;
                        target2.IconImage = ImageInformationBar.IconImageType.Nothing;
                        //コンテキストメニュー初期化
                        target2.ContextMenuStrip = null; //1.4.0.0
                        target2.Size = System.Drawing.Size.Empty;
                        target2.Location = System.Drawing.Point.Empty;
                    }

                    // Every child, whatever its type, loses its context menu and is disposed,
                    // which also removes it from the panel.
                    this.Controls[i].Controls[j].ContextMenuStrip = null; //1.4.0.0
                    this.Controls[i].Controls[j].Dispose();

                    target = null;
                    target2 = null;
                }
                // Once its children are gone, the panel itself is detached from the same click and
                // mouse handlers, shrunk to zero and disposed, which removes it from this control.
                this.Controls[i].ContextMenuStrip = null; //1.4.0.0
                this.Controls[i].Click -= new EventHandler(Area_Click);
                this.Controls[i].DoubleClick -= new EventHandler(Area_DoubleClick);
                this.Controls[i].MouseUp -= new MouseEventHandler(Area_MouseUp);
                this.Controls[i].MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                this.Controls[i].MouseDown -= new MouseEventHandler(Area_MouseDown);

                this.Controls[i].Size = System.Drawing.Size.Empty;
                this.Controls[i].Location = System.Drawing.Point.Empty;
                this.Controls[i].Dispose();
            }
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteAllImageArea() End");
        }

        /// <summary>
        /// 指定区画削除
        /// </summary>
        /// <param name="areaNo">指定エリア</param>
        /// <returns>void</returns>
        private void DeleteImageArea(int areaNo, Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus networkErrorStatus)
        {
            // Removes one area completely. It stops that area's playback, then finds the panel
            // whose Tag equals areaNo and detaches, clears and disposes its video control and
            // information bar, and finally the panel itself.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteImageArea() Start area=" + areaNo.ToString());
            StopImage(areaNo, networkErrorStatus);

            foreach (Control parent in this.Controls)
            {
                if (parent.Name.Equals(CTRNAME_PANEL) && parent.Tag.Equals(areaNo))
                {
                    // The child count is fixed before the loop, and each pass reads Controls[0].
                    // Disposing the current first child removes it, so the next one moves into
                    // index 0. Example: with a video control and an info bar, pass 1 disposes the
                    // video control and pass 2 disposes the bar.
                    int childnum = parent.Controls.Count;
                    for (int j = 0; j < childnum;j++ )
                    {
                        // CUはVideoActiveXにキャスト
                        FW.Equipments.IVideoActiveX target = (parent.Controls[0] as FW.Equipments.IVideoActiveX);

                        // Handlers are removed as in DeleteAllImageArea. The context menu is then
                        // cleared through the concrete host type, AxHost or UserControl, chosen by
                        // whether AxHost is set.
                        if (target != null)
                        {
                            // エラーイベントハンドラの解除
                            target.Click -= new EventHandler(Area_Click);
                            target.DoubleClick -= new EventHandler(Area_DoubleClick);
                            target.BlackImage -= new EventHandler(Area_BlackImage);

                            target.MouseDown -= new MouseEventHandler(Area_MouseDown);
                            target.MouseUp -= new MouseEventHandler(Area_MouseUp);
                            target.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                            target.MouseWheel -= new MouseEventHandler(Area_MouseWheel);
                            target.MouseClick -= new MouseEventHandler(Area_PanTiltClick);

                            target.EvError -= new EventHandler<CALRIVEX.Lib.EvApi.ErrorArgs>(Area_EvVideo_Error);
                            target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.EvApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                            target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.EvApi.RecordStatus>(Area_EvVideo_RecordStatus);
                            target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.EvApi.SearchStatus>(Area_EvVideo_SearchStatus);
                            target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.EvApi.DownloadStatus>(Area_EvVideo_DownloadStatus);
                            //コンテキストメニューを削除しないとGCで非同期で削除されて
                            //5.0で追加したBlackImageイベント内で落ちてしまう
                            if (target.AxHost != null)
                            {
                                ((AxHost)target).ContextMenuStrip = null;
                            }
                            else
                            {
                                ((UserControl)target).ContextMenuStrip = null;
                            }
                        }


                        // 情報バーのイベント解除
                        ImageInformationBar target2 = (parent.Controls[0] as ImageInformationBar);

                        if (target2 != null)
                        {
                            target2.InitializeToolTip();

                            target2.Click -= new EventHandler(Area_Click);
                            target2.DoubleClick -= new EventHandler(Area_DoubleClick);

                            target2.MouseDown -= new MouseEventHandler(Area_MouseDown);
                            target2.MouseUp -= new MouseEventHandler(Area_MouseUp);
                            target2.MouseUp -= new MouseEventHandler(Area_DragAndZoom);

                            target2.TextAreaA = null;
                            target2.TextAreaB = null;
                            target2.IconImage = ImageInformationBar.IconImageType.Nothing;
                            //コンテキストメニュー初期化
                            target2.ContextMenuStrip = null; //1.4.0.0
                            target2.Size = System.Drawing.Size.Empty;
                            target2.Location = System.Drawing.Point.Empty;
                        }

                        parent.Controls[0].ContextMenuStrip = null; //1.4.0.0// 1.8.0.0 : メモリリーク修正対応
                        // The video control is disposed according to how it is hosted: an
                        // ActiveX-hosted one through AxHost.Dispose, and a managed one through
                        // UserControl.Dispose after svClose.
                        if (target != null)
                        {
                            if (target.AxHost != null)
                            {
                                // _area is indexed by the control's Tag converted to int. For an
                                // entry whose imageInfo.iconType is "ASR500" or "VI" and whose
                                // getTarget is 2, the host's Name is set to an empty string before
                                // disposal.
                                if (_area[Convert.ToInt32(target.Tag)].imageInfo.iconType == "ASR500" || _area[Convert.ToInt32(target.Tag)].imageInfo.iconType == "VI")// 6.0 6.0 for VIVideo
                                {
                                    if (_area[Convert.ToInt32(target.Tag)].imageInfo.getTarget == 2)
                                    {
                                        target.AxHost.Name = "";
                                    }
                                }
                            
                                ((AxHost)target).Dispose();
                            }
                            else
                            {
                                // Managed controls must be exactly VIVideo or EvVideo; any other
                                // type fails the EvVideo cast.
                                if (target.GetType() == typeof(Logic.Equipments.Common.VIVideo))
                                {
                                    ((Logic.Equipments.Common.VIVideo)target).svClose();
                                }
                                else
                                {
                                    ((Logic.Equipments.Common.EvVideo)target).svClose();
                                }
                                // - 6.0 for VIVideo
                                ((UserControl)target).Dispose();
                            }// - 1.8.0.0 : メモリリーク修正対応 
                            target = null;
                        }
                        // The information bar is disposed on its own, after its fields were
                        // cleared above.
                        if (target2 != null)
                        {
                            target2.Dispose();
                            target2 = null;
                        }
                    }
                    // With its children gone, the panel drops its handlers and context menu, has
                    // its size and location zeroed, and is disposed.
                    parent.ContextMenuStrip = null; //1.4.0.0
                    parent.Click -= new EventHandler(Area_Click);
                    parent.DoubleClick -= new EventHandler(Area_DoubleClick);
                    parent.MouseUp -= new MouseEventHandler(Area_MouseUp);
                    parent.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                    parent.MouseDown -= new MouseEventHandler(Area_MouseDown);

                    parent.Size = System.Drawing.Size.Empty;
                    parent.Location = System.Drawing.Point.Empty;
                    parent.Dispose();
                }
            }
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteImageArea() End area=" + areaNo.ToString());
        }
        #endregion

        #region VideoActiveX削除
        /// <summary>
        /// 録画再生デリート
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <returns>void</returns>
        private void DeleteVideoCtr(int areaNo, Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus networkErrorStatus)
        {
            // Removes only this area's video control and leaves the panel and its information bar
            // in place. Playback is stopped before the control is looked up.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteVideoCtr() Start area=" + areaNo.ToString());
            StopImage(areaNo, networkErrorStatus);

            FW.Equipments.IVideoActiveX targetVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // The same set of handlers as in the other teardown paths is detached. The context
            // menu is then cleared and the control disposed through AxHost or UserControl,
            // depending on how it is hosted.
            if (targetVideoActiveX != null)
            {
                targetVideoActiveX.Click -= new EventHandler(Area_Click);
                targetVideoActiveX.DoubleClick -= new EventHandler(Area_DoubleClick);
                targetVideoActiveX.BlackImage -= new EventHandler(Area_BlackImage);

                targetVideoActiveX.MouseDown -= new MouseEventHandler(Area_MouseDown);
                targetVideoActiveX.MouseUp -= new MouseEventHandler(Area_MouseUp);
                targetVideoActiveX.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                targetVideoActiveX.MouseWheel -= new MouseEventHandler(Area_MouseWheel);
                targetVideoActiveX.MouseClick -= new MouseEventHandler(Area_PanTiltClick);

                targetVideoActiveX.EvError -= new EventHandler<CALRIVEX.Lib.EvApi.ErrorArgs>(Area_EvVideo_Error);
                targetVideoActiveX.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.EvApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                targetVideoActiveX.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.EvApi.RecordStatus>(Area_EvVideo_RecordStatus);
                targetVideoActiveX.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.EvApi.SearchStatus>(Area_EvVideo_SearchStatus);
                targetVideoActiveX.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.EvApi.DownloadStatus>(Area_EvVideo_DownloadStatus);
                //コンテキストメニューを削除しないとGCで非同期で削除されて
                //5.0で追加したBlackImageイベント内で落ちてしまう
                if (targetVideoActiveX.AxHost != null)
                {
                    ((AxHost)targetVideoActiveX).ContextMenuStrip = null; //1.4.0.0
                    ((AxHost)targetVideoActiveX).Dispose();
                }
                else
                {
                    ((UserControl)targetVideoActiveX).ContextMenuStrip = null; //1.4.0.0
                    ((UserControl)targetVideoActiveX).Dispose();
                }
            }

            targetVideoActiveX = null;

            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "DeleteVideoCtr() End area=" + areaNo.ToString());
        }
        #endregion

        #region 映像状態ステータス初期化
        /// <summary>
        /// 全エリアを映像初期化
        /// </summary>
        /// <returns>void</returns>
        private void InitAllImageArea()
        {
            // Resets every area to an empty state without removing any panels. All playback stops
            // with NetworkErrorStatus.Test, and each panel's video controls are detached and
            // disposed. Each information bar keeps its handlers but loses its text and icon.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "InitAllImageArea()");
            // 映像出力コントロールを解放する前には映像を停止しておく
            StopAllImage(Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus.Test);

            // Control削除
            foreach (Control parent in this.Controls)
            {
                // Only children named CTRNAME_PANEL are touched; other children of this control
                // are left as they are.
                if (parent.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control child in parent.Controls)
                    {
                        // CUはVideoActiveXにキャスト
                        FW.Equipments.IVideoActiveX target = (child as FW.Equipments.IVideoActiveX);

                        // VideoActiveX初期化
                        if (target != null)
                        {
                            target.Click -= new EventHandler(Area_Click);
                            target.DoubleClick -= new EventHandler(Area_DoubleClick);
                            target.BlackImage -= new EventHandler(Area_BlackImage);

                            target.MouseDown -= new MouseEventHandler(Area_MouseDown);
                            target.MouseUp -= new MouseEventHandler(Area_MouseUp);
                            target.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                            target.MouseWheel -= new MouseEventHandler(Area_MouseWheel);
                            target.MouseClick -= new MouseEventHandler(Area_PanTiltClick);

                            target.EvError -= new EventHandler<CALRIVEX.Lib.EvApi.ErrorArgs>(Area_EvVideo_Error);
                            target.EvPlayStatus -= new EventHandler<CALRIVEX.Lib.EvApi.PlayStatusArgs>(Area_EvVideo_PlayStatus);
                            target.EvRecordStatus -= new EventHandler<CALRIVEX.Lib.EvApi.RecordStatus>(Area_EvVideo_RecordStatus);
                            target.EvSearchStatus -= new EventHandler<CALRIVEX.Lib.EvApi.SearchStatus>(Area_EvVideo_SearchStatus);
                            target.EvDownloadStatus -= new EventHandler<CALRIVEX.Lib.EvApi.DownloadStatus>(Area_EvVideo_DownloadStatus);

                            //コンテキストメニュー初期化
                            child.ContextMenuStrip = null; //1.4.0.0

                            // Dispose removes the video control from the panel, while the
                            // information bar stays in the panel.
                            child.Dispose();
                        }

                        target = null;
                    }

                    // 情報表示バー初期化
                    foreach (Control ch in parent.Controls)
                    {
                        // A second pass over the remaining children clears the bar's two text
                        // areas and its icon. The bar's tooltip, bounds and event handlers are
                        // left unchanged.
                        ImageInformationBar target2 = (ch as ImageInformationBar);
                        if (target2 != null)
                        {
                            target2.TextAreaA = null;
                            target2.TextAreaB = null;
                            target2.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                        target2 = null;
                    }
                }
            }
        }
        #endregion

        #region 映像初期化
        /// <summary>
        /// 指定区画を映像初期化
        /// </summary>
        /// <param name="areaNo">指定エリア</param>
        /// <returns>void</returns>
        private void InitInfoBar(int areaNo)
        {
            // Clears one area's information bar text and icon; if the area has no bar, nothing
            // happens.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "InitInfoBar() area=" + areaNo.ToString());
            // 情報バー取得
            ImageInformationBar info = GetImageInformationBarOfSpecifiedArea(areaNo);

            // 情報表示バー初期化
            if (info != null)
            {
                info.TextAreaA = null;
                info.TextAreaB = null;
                info.IconImage = ImageInformationBar.IconImageType.Nothing;
            }
        }

        /// <summary>
        /// 映像再描画
        /// </summary>
        /// <returns>void</returns>
        private void RestartAllArea(bool notStartSST = false)
        {
            // Restarts the display of all areas according to _playState. Live passes notStartSST
            // on to StartLiveAllArea, Play replays from _playBackTime with
            // SdSearchStatus.NoSearch, and PlaySD replays with SdSearchStatus.Searching. Any other
            // state only writes the start and end log lines.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllArea() Start");
            switch (_playState)
            {
                // ライブの場合
                case PlayStateType.Live:
                    StartLiveAllArea(notStartSST);
                    break;

                // 過去映像(Play)の場合
                case PlayStateType.Play:
                    // 再生時刻データがある場合
                    //過去映像後、モード解除後に指定時刻再生
                    if (_playBackTime != null)
                    {
                        GoToPlay(_playBackTime, Logic.Equipments.SdSearchStatus.NoSearch);// 1.8.0.0.5 change search
                    }
                    else
                    {
                        // A missing _playBackTime is only logged; nothing is restarted and no
                        // error is raised.
                        FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllArea() ERROR 再生時刻がnull");
                    }
                    break;

                // 過去映像(PlaySD)の場合
                case PlayStateType.PlaySD:
                    // 再生時刻データがある場合
                    if (_playBackTime != null)
                    {
                        GoToPlay(_playBackTime, Logic.Equipments.SdSearchStatus.Searching);
                    }
                    else
                    {
                        FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllArea() ERROR SD再生時刻がnull");
                    }
                    break;
            }
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllArea() End");
        }

        /// <summary>
        /// 映像再描画
        /// </summary>
        /// <returns>void</returns>
        private void RestartAllAreaForSearch()
        {
            // Works like RestartAllArea with the same Play and PlaySD handling, but goes through
            // GoToPlayForSearch. It has no Live case, so in live mode this call restarts nothing.
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllAreaForSearch() Start");
            switch (_playState)
            {
                // 過去映像(Play)の場合
                case PlayStateType.Play:
                    // 再生時刻データがある場合
                    if (_playBackTime != null)
                    {
                        GoToPlayForSearch(_playBackTime, Logic.Equipments.SdSearchStatus.NoSearch);// 1.8.0.0.5 change search
                    }
                    else
                    {
                        FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllAreaForSearch() ERROR 再生時刻がnull");
                    }
                    break;

                // 過去映像(PlaySD)の場合
                case PlayStateType.PlaySD:
                    // 再生時刻データがある場合
                    if (_playBackTime != null)
                    {
                        GoToPlayForSearch(_playBackTime, Logic.Equipments.SdSearchStatus.Searching);
                    }
                    else
                    {
                        FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllAreaForSearch() ERROR SD再生時刻がnull");
                    }
                    break;
            }
            FW.APLogLib.APLog.Print("ImageAreaUC", FW.APLogLib.APLog.LogLevel.Debug, "RestartAllAreaForSearch() End");
        }
        #endregion
        #endregion

    }
}
