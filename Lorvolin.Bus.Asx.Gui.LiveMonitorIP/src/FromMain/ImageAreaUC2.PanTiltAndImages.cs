/*
 * Sends camera, audio, image and alarm requests for the video areas of this monitor control. Most
 * methods take an area number and read that area's cameraID, equipmentID and cameraCH from _area.
 * They ask EquipmentManager for a named command, and only when the lookup reports Success do they
 * cast it to the matching camera interface and forward the call with the area's channel. The reset
 * and audio methods work on the selected area (_selectPositon) and read IDs from that area's video
 * ActiveX view. The image methods query CommandManager with the view's equipment ID, and
 * electronic zoom sets properties on the view directly. A missing camera, view or command silently
 * skips the request; only the image getters and JudgeAcquireImage return a result.
 */
using System.Windows.Forms;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;



namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
  /// <summary>
  /// モニタ映像画面ユーザーコントロールクラス
  /// </summary>
  public partial class ImageAreaUC2 : UserControl
  {
    #region パブリック メソッド

    /// <summary>
    /// カメラ上下左右操作
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="panTiltType">上下左右</param>
    /// <param name="fourPtzNo">4画面PTZ対象カメラCH</param>
    public void OperatesCameraPanTilt(int areaNo, PanTiltType panTiltType, int fourPtzNo)
    {
      // Each entry point logs at Info level with the area number before any check, so a log line
      // appears even when the area has no camera and nothing is sent.
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPanTilt() area=" + areaNo.ToString());

      // A cameraID of 0 marks an area with no camera assigned, and the whole operation is skipped
      // silently. areaNo must be a valid index into _area, because it is not range-checked here.
      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // The command is looked up on every call by the area's current equipment ID and the
        // pan/tilt command name, so the request goes to whatever equipment the area shows at that
        // moment.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

        // Any status other than Success drops the request without an error, so the caller cannot
        // tell whether the camera was moved.
        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          // The explicit cast throws InvalidCastException if the returned command does not
          // implement ICameraPanTilt.
          Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
          // Each of the eight directions maps to the method of the same name, with the area's
          // channel and fourPtzNo. A value outside these cases sends nothing. Example: areaNo 2,
          // RightDown and fourPtzNo 0 call panTilt.RightDown(_area[2].imageInfo.cameraCH, 0).
          switch (panTiltType)
          {
            case PanTiltType.Up:
              panTilt.Up(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.RightUp:
              panTilt.RightUp(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.Right:
              panTilt.Right(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.RightDown:
              panTilt.RightDown(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.Down:
              panTilt.Down(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.LeftDown:
              panTilt.LeftDown(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.Left:
              panTilt.Left(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
            case PanTiltType.LeftUp:
              panTilt.LeftUp(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
              break;
          }
        }
      }
    }

    /// <summary>
    /// カメラ座標指定
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="coordinatesX">座標X </param>
    /// <param name="coordinatesY">座標Y</param>
    /// <param name="fourPtzNo">4画面PTZ対象カメラCH</param>
    public void OperatesCameraPanTilt(int areaNo, int coordinatesX, int coordinatesY, int fourPtzNo)
    {
      // This overload moves the camera by coordinates rather than by direction. It shares the
      // cameraID guard and the pan/tilt command lookup with the direction overload.
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPanTilt() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
          // The coordinate pair and fourPtzNo are passed to Start unchanged; no scaling or range
          // check is done here.
          panTilt.Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, fourPtzNo);
        }
      }
    }

    /// <summary>
    /// カメラ連続パン・チルト・ズーム開始
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="coordinatesX">座標X </param>
    /// <param name="coordinatesY">座標Y</param>
    /// <param name="zoom">ズーム</param>
    /// <param name="direct">ズーム切り替え(T:T側 W:W側 SS:ｺﾝﾄﾛｰﾙ開始 SE:ｺﾝﾄﾛｰﾙ終了)</param>
    /// <param name="fourPtzNo">4画面PTZ対象カメラCH</param> 
    public void ControllerCameraPanTiltStart(int areaNo, int coordinatesX, int coordinatesY, int zoom, string direct, int fourPtzNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "ControllerCameraPanTiltStart() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // Continuous control uses a separate command name and the ICameraDirectCtrl interface. Its
        // matching stop is ControllerCameraPanTiltEnd, which looks up this same command name, not
        // OperatesCameraPanTiltEnd.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraDirectCtrl directCtrl = (Logic.Equipments.ICameraDirectCtrl)commandInfo.Command;
          // zoom and the direct code string are forwarded exactly as given, with no validation of
          // either in this method.
          directCtrl.Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, zoom, direct, fourPtzNo);
        }
      }
    }

    /// <summary>
    /// カメラ連続パン・チルト・ズーム終了
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void ControllerCameraPanTiltEnd(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "ControllerCameraPanTiltEnd() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // Uses the same direct-control command name as the start method, so End goes to the same
        // kind of command object that received Start.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraDirectCtrl directCtrl = (Logic.Equipments.ICameraDirectCtrl)commandInfo.Command;
          // Only the channel is needed to stop; no coordinates, zoom or fourPtzNo are passed.
          directCtrl.End(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラパンチルト動作終了
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraPanTiltEnd(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPanTiltEnd() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // Stops movement through the pan/tilt command, the same one used by both
        // OperatesCameraPanTilt overloads, identified by channel alone.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
          panTilt.End(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラパッド動作終了
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraPanTiltPadEnd(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPanTiltPadEnd() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // Looks up the same pan/tilt command as OperatesCameraPanTiltEnd but calls PtPadEnd
        // instead of End, so pad-driven movement has its own stop call.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
          panTilt.PtPadEnd(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラ座標指定（コントローラ用）
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="coordinatesX">座標X </param>
    /// <param name="coordinatesY">座標Y</param>
    /// <param name="coordinatesX_org">座標X_org </param>
    /// <param name="coordinatesY_org">座標Y_org</param>    
    public void OperatesCameraPanTiltScreen(int areaNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPanTiltScreen() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
          // ScreenPt gets both the current and the _org coordinate pairs, but fourPtzNo is fixed
          // at 0 here instead of being taken from the caller.
          panTilt.ScreenPt(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, 0);// fourPtzNo 0
        }
      }
    }

    /// <summary>
    /// カメラ明暗操作：減
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraLuminosityDown(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraLuminosityDown() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // All four luminosity methods share the iris command and differ only in the call made:
        // Close for darker, Reset for standard, Open for brighter and End to finish.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraIris iris = (Logic.Equipments.ICameraIris)commandInfo.Command;
          // The matching OperatesCameraLuminosityEnd later sends iris End on this same channel.
          iris.Close(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラ明暗操作：標準
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraLuminosityNormal(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraLuminosityNormal() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraIris iris = (Logic.Equipments.ICameraIris)commandInfo.Command;
          // Reset takes only the channel; unlike Open and Close it carries no direction, and it
          // returns the iris to the standard level named in the summary.
          iris.Reset(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラ明暗操作：増
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraLuminosityUp(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraLuminosityUp() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraIris iris = (Logic.Equipments.ICameraIris)commandInfo.Command;
          // Open is the brightening counterpart of the Close call in OperatesCameraLuminosityDown.
          iris.Open(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラ明暗操作：終了
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void OperatesCameraLuminosityEnd(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraLuminosityEnd() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraIris iris = (Logic.Equipments.ICameraIris)commandInfo.Command;
          // End carries only the channel, the same value passed to Open, Close and Reset.
          iris.End(_area[areaNo].imageInfo.cameraCH);
        }
      }
    }

    /// <summary>
    /// カメラプリセット設定
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="presetNo">プリセット番号</param>
    /// <param name="fourPtzNo">4画面PTZ対象カメラCH</param>
    public void OperatesCameraPreset(int areaNo, int presetNo , int fourPtzNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraPreset() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // The preset uses its own command name. presetNo and fourPtzNo are forwarded with no range
        // check here.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRESET);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraPresetSet presetSet = (Logic.Equipments.ICameraPresetSet)commandInfo.Command;
          presetSet.PresetSet(_area[areaNo].imageInfo.cameraCH, presetNo , fourPtzNo);
        }
      }
    }

    /// <summary>
    /// カメラ補助開始操作
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="auxNo">補助番号</param>
    public void OperatesCameraAuxOpen(int areaNo, int auxNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraAuxOpen() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // OperatesCameraAuxOpen and OperatesCameraAuxClose look up the same aux command and pass
        // auxNo through, so the two calls pair by auxNo on the same channel.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraAux aux = (Logic.Equipments.ICameraAux)commandInfo.Command;
          aux.On(_area[areaNo].imageInfo.cameraCH, auxNo);
        }
      }
    }

    /// <summary>
    /// カメラ補助終了操作
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <param name="auxNo">補助番号</param>
    public void OperatesCameraAuxClose(int areaNo, int auxNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraAuxClose() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ICameraAux aux = (Logic.Equipments.ICameraAux)commandInfo.Command;
          aux.Off(_area[areaNo].imageInfo.cameraCH, auxNo);
        }
      }
    }

    /// <summary>
    /// カメラ電子ズーム操作
    /// </summary>
    /// <param name="areaNo">選択エリアNo</param>
    /// <param name="electronicZoomType">電子ズーム倍率</param>
    public void OperatesCameraElectronicZoom(int areaNo, ElectronicZoomType electronicZoomType)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "OperatesCameraElectronicZoom() area=" + areaNo.ToString());
      // Electronic zoom acts on the area's video ActiveX view rather than on a camera command, so
      // there is no cameraID check. If the area has no view, the call does nothing.
      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);
      if (activeX != null)
      {
        switch (electronicZoomType)
        {
          // Release leaves both the zoom and the VMD settings untouched; the zoom is put back to
          // normal by OneTimes instead.
          case ElectronicZoomType.Release:
            break;
          case ElectronicZoomType.OneTimes:
            // VMD is switched back on when returning to 1x only if drag zoom is enabled on the
            // view. Otherwise VmdEnable keeps the value it had, for example 0 after a 2x zoom.
            if (activeX.DragZoomEnable)
            {
              activeX.VmdEnable = 1;
            }
            // OneTimes applies the release value instead of a 1x magnification.
            activeX.ElectronicZoom = FW.Equipments.ElectronicZoomValue.ReleaseOfElectronicZoom;
            break;
          case ElectronicZoomType.TwoTimes:
            // Each magnified case sets VmdEnable to 0 before applying the zoom, so VMD is off
            // whenever 2x, 4x or 8x is shown. Example: FourTimes sets VmdEnable 0, then
            // ElectronicZoom to Quadruple.
            activeX.VmdEnable = 0;
            activeX.ElectronicZoom = FW.Equipments.ElectronicZoomValue.Twice;
            break;
          case ElectronicZoomType.FourTimes:
            activeX.VmdEnable = 0;
            activeX.ElectronicZoom = FW.Equipments.ElectronicZoomValue.Quadruple;
            break;
          case ElectronicZoomType.EightTimes:
            activeX.VmdEnable = 0;
            activeX.ElectronicZoom = FW.Equipments.ElectronicZoomValue.Octuple;
            break;
          // Any other value changes neither the zoom nor VMD.
          default:
            break;
        }
      }
    }

    /// <summary>
    /// ドラッグズーム制御
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void DragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
    {
      // Unlike the other camera methods, this one neither logs nor checks cameraID, so the
      // equipmentID of an area whose cameraID is 0 is still queried.
      FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);

      if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
      {
        Logic.Equipments.ICameraPanTilt panTilt = (Logic.Equipments.ICameraPanTilt)commandInfo.Command;
        // The drag start (sx, sy) and end (ex, ey) points go to the command unchanged, together
        // with the area's channel.
        panTilt.DragAndZoom(_area[areaNo].imageInfo.cameraCH, sx, sy, ex, ey);
      }
    }

    /// <summary>
    /// 選択エリアアラームリセット操作
    /// </summary>
    public void AlarmResetSelectArea()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "AlarmResetSelectArea()");

      // The reset targets the currently selected area (_selectPositon), not an area argument. The
      // equipment ID comes from that area's ActiveX view rather than from _area.
      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
      if (activeX != null)
      {
        // An equipment ID of 0 on the view means no equipment is attached, so no reset is sent.
        if (activeX.EquipmentId != 0)
        {
          FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX.EquipmentId, COMMANDNAME_ALARMRESET);

          if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
          {
            Logic.Equipments.IReset reset = (Logic.Equipments.IReset)commandInfo.Command;
            // Reset takes no channel, so it is addressed to the equipment as a whole.
            reset.Reset();
          }
        }
      }
    }

    /// <summary>
    /// 選択エリアエラーリセット操作
    /// </summary>
    public void ErrorResetSelectArea()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "ErrorResetSelectArea()");

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
      if (activeX != null)
      {
        if (activeX.EquipmentId != 0)
        {
          // Follows the same path as AlarmResetSelectArea and differs only in the command name;
          // both cast the result to IReset.
          FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(activeX.EquipmentId, COMMANDNAME_ERRRESET);

          if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
          {
            Logic.Equipments.IReset reset = (Logic.Equipments.IReset)commandInfo.Command;
            reset.Reset();
          }
        }
      }
    }

    /// <summary>
    /// SDカードバックアップ状態問合わせ
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void HasQuerySdBackup(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "HasQuerySdBackup() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        // Both SD methods use the same SD backup command. This one only issues the query, and
        // since it returns void, any answer is not passed back through this method.
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ISdBackup sdBackup = (Logic.Equipments.ISdBackup)commandInfo.Command;
          sdBackup.QueryHasSdData();
        }
      }
    }

    /// <summary>
    /// SDカードバックアップ操作
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    public void SdBackup(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "SdBackup() area=" + areaNo.ToString());

      if (_area[areaNo].imageInfo.cameraID != 0)
      {
        FW.Common.CommandInfo commandInfo = FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          Logic.Equipments.ISdBackup sdBackup = (Logic.Equipments.ISdBackup)commandInfo.Command;
          // Nothing is returned, so the progress or outcome of the backup is not reported through
          // this method.
          sdBackup.BeginSdBackup();
        }
      }
    }

    /// <summary>
    /// 指定エリアから取得が必要かどうかを判定
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <returns>true:取得実施 false:取得せず</returns>
    public bool JudgeAcquireImage(int areaNo)
    {
      // Returns true exactly when the area has a video ActiveX view; camera and command state are
      // not checked. Example: an area with no view returns false.
      if (GetIVideoActiveXOfSpecifiedArea(areaNo) == null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// 映像取得
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <returns>映像</returns>
    public Logic.Equipments.VideoImage GetVideoImage(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "GetVideoImage() area=" + areaNo.ToString());

      // Stays null, and is returned as null, when the area has no view or the image command lookup
      // fails, so callers must handle a null result.
      Logic.Equipments.VideoImage videoImage = null;

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);
      if (activeX != null)
      {
        // Image retrieval goes through CommandManager with a parameter object holding the view's
        // equipment ID, not through EquipmentManager as the camera methods do.
        FW.Common.QueryCommandParameter queryParameter = new FW.Common.QueryCommandParameter();
        queryParameter.EquipmentId = activeX.EquipmentId;
        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, queryParameter);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          // _playState is cast to int and passed along with the view, so the command receives the
          // control's playback mode at the moment of the call.
          videoImage = ((Logic.Equipments.IPrint)commandInfo.Command).GetImageData(activeX, (int)_playState);
        }
      }

      return videoImage;
    }

    /// <summary>
    /// 映像取得
    /// </summary>
    /// <param name="areaNo">指定エリア</param>
    /// <returns>デコード映像</returns>
    public Logic.Equipments.VideoImage GetVideoDecodeImage(int areaNo)
    {
      APLogLib.APLog.Print("ImageAreaUC", APLogLib.APLog.LogLevel.Info, "GetVideoDecodeImage() area=" + areaNo.ToString());
      Logic.Equipments.VideoImage videoImage = null;

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);
      if (activeX != null)
      {
        FW.Common.QueryCommandParameter queryParameter = new FW.Common.QueryCommandParameter();
        queryParameter.EquipmentId = activeX.EquipmentId;
        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, queryParameter);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          // Same lookup as GetVideoImage; only the final call differs, GetDecodeImageData instead
          // of GetImageData.
          videoImage = ((Logic.Equipments.IPrint)commandInfo.Command).GetDecodeImageData(activeX, (int)_playState);
        }
      }

      return videoImage;
    }

    /// <summary>
    /// 受信開始<br/>
    /// </summary>
    public void StartReceive()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "StartReceive()");

      // All four audio methods act on the selected area's view, not on an area argument.
      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

      if (activeX != null)
      {
        FW.Common.QueryCommandParameter qCommandParameter = new FW.Common.QueryCommandParameter();

        // A getTarget of 1 addresses the audio command by the view's equipment ID; any other value
        // uses the view's camera ID. Example: with getTarget 0, CameraId is placed in the query
        // parameter.
        if (_area[_selectPositon].imageInfo.getTarget == 1)
        {
          qCommandParameter.EquipmentId = activeX.EquipmentId;
        }
        else
        {
          qCommandParameter.EquipmentId = activeX.CameraId;
        }

        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, qCommandParameter);
        // MuteLevel on the view and the _mute field are both set to 0 before the command status is
        // checked, so they change even when the audio command cannot be obtained.
        activeX.MuteLevel = 0;
        _mute = 0;

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          ((Logic.Equipments.IAudio)commandInfo.Command).StartReceive(activeX);
        }
      }
    }

    /// <summary>
    /// 受信停止<br/>
    /// </summary>
    public void StopReceive()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "StopReceive()");

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

      if (activeX != null)
      {
        FW.Common.QueryCommandParameter qCommandParameter = new FW.Common.QueryCommandParameter();

        if (_area[_selectPositon].imageInfo.getTarget == 1)
        {
          qCommandParameter.EquipmentId = activeX.EquipmentId;
        }
        else
        {
          qCommandParameter.EquipmentId = activeX.CameraId;
        }

        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, qCommandParameter);
        // Mirrors StartReceive: MuteLevel and _mute are set to 1 before the status check, whether
        // or not StopReceive is then called.
        activeX.MuteLevel = 1;
        _mute = 1;

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          ((Logic.Equipments.IAudio)commandInfo.Command).StopReceive(activeX);
        }
      }
    }

    /// <summary>
    /// 送信開始<br/>
    /// </summary>
    public void StartSend()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "StartSend()");

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

      if (activeX != null)
      {
        FW.Common.QueryCommandParameter qCommandParameter = new FW.Common.QueryCommandParameter();

        if (_area[_selectPositon].imageInfo.getTarget == 1)
        {
          qCommandParameter.EquipmentId = activeX.EquipmentId;
        }
        else
        {
          qCommandParameter.EquipmentId = activeX.CameraId;
        }

        // Sending leaves MuteLevel and _mute untouched; only the receive methods change them.
        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, qCommandParameter);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          ((Logic.Equipments.IAudio)commandInfo.Command).StartSend(activeX);
        }
      }
    }

    /// <summary>
    /// 送信停止<br/>
    /// </summary>
    public void StopSend()
    {
      APLogLib.APLog.Print("ImageAreaUC2", APLogLib.APLog.LogLevel.Info, "StopSend()");

      FW.Equipments.IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

      if (activeX != null)
      {
        FW.Common.QueryCommandParameter qCommandParameter = new FW.Common.QueryCommandParameter();

        if (_area[_selectPositon].imageInfo.getTarget == 1)
        {
          qCommandParameter.EquipmentId = activeX.EquipmentId;
        }
        else
        {
          qCommandParameter.EquipmentId = activeX.CameraId;
        }

        // StopSend uses the same getTarget-based ID choice as StartSend, so both calls address the
        // same audio command for the selected area.
        FW.Common.CommandInfo commandInfo = FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, qCommandParameter);

        if (commandInfo.CommandStatus == FW.Common.CommandStatus.Success)
        {
          ((Logic.Equipments.IAudio)commandInfo.Command).StopSend(activeX);
        }
      }
    }
    #endregion
  }
}
