/*
 * Turns camera-control notices received over WCF into operations on one display cell of the image
 * area control. Each handler reads an area mode and an area number from its data object and
 * rejects negative values. It converts the pair to a child layout position with
 * FullAreaNoToChildLayoutNo, where -1 means no operation runs, and then switches on the notice
 * type to pick one uiaImageArea call. Most handlers queue their work on the form's UI thread with
 * BeginInvoke and return at once, while the luminosity and focus handlers run on the caller's
 * thread. Errors are logged through APLog and never passed back; only the preset handler reports
 * an outcome, sending a success flag to each client in ServerImpl.Clients when the request asks
 * for it.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Reflection;
using System.Threading;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region WCF　イベント

        /// <summary>
        /// カメラ雲台指示要求通知イベント処理
        /// </summary>
        /// <param name="type">チルトタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamPantiltNtyEvent(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data)
        {
            // UIスレッドで処理実行
            this.BeginInvoke(new Action(() =>
            {
                // BeginInvoke queues this delegate on the form's UI thread and returns at once, so
                // the WCF caller gets no result or error back. This try is what keeps an exception
                // from escaping the queued delegate; failures are only logged.
                try
                {
                    // SV→CL：カメラ雲台指示要求通知
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamPantiltNtyEvent() ");
                    // The START line is written before any validation, so every received notice
                    // shows in the log even when its area values are later rejected.
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアモード取得
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                    // 選択エリア取得
                    int selectArea = data.selectArea;

                    // エリアモードと選択エリアが存在する場合
                    if ((areaMode >= 0) && (selectArea >= 0))
                    {
                        // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                        int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        // 変換正常の場合
                        if (childPosition != -1)
                        {
                            // Reached only when both area values are non-negative and the
                            // conversion gave a real position. The int areaMode is cast to the
                            // enum without checking that it names a defined member, so the >= 0
                            // test only rejects negatives. For example, areaMode 1 with selectArea
                            // 3 goes on to conversion, while selectArea -1 skips straight to the
                            // END log.
                            switch (type)
                            {
                                // 上
                                case SvCamPantiltNtyData.PantiltPantiltType.up:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.Up);
                                    // Each of the eight direction values maps one to one onto the
                                    // ImageAreaUC.PanTiltType of the same name; only the first
                                    // mapping is commented here.
                                    break;
                                // 右上
                                case SvCamPantiltNtyData.PantiltPantiltType.rightUp:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.RightUp);
                                    break;
                                // 右
                                case SvCamPantiltNtyData.PantiltPantiltType.right:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.Right);
                                    break;
                                // 右下
                                case SvCamPantiltNtyData.PantiltPantiltType.rightDown:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.RightDown);
                                    break;
                                // 下
                                case SvCamPantiltNtyData.PantiltPantiltType.down:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.Down);
                                    break;
                                // 左下
                                case SvCamPantiltNtyData.PantiltPantiltType.leftDown:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.LeftDown);
                                    break;
                                // 左
                                case SvCamPantiltNtyData.PantiltPantiltType.left:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.Left);
                                    break;
                                // 左上
                                case SvCamPantiltNtyData.PantiltPantiltType.leftUp:
                                    // パンチルト
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, ImageAreaUC.PanTiltType.LeftUp);
                                    break;
                                // PanTiltPad
                                case SvCamPantiltNtyData.PantiltPantiltType.PanTiltPad:
                                    // PanTiltPad
                                    uiaImageArea.OperatesCameraPanTilt(childPosition, data.X, data.Y);
                                    // The pad value passes the pad coordinates data.X and data.Y
                                    // instead of a fixed direction.
                                    break;
                                // PanTiltPad(PanTiltPad終了)
                                case SvCamPantiltNtyData.PantiltPantiltType.PanTiltPadEnd:
                                    // PanTiltPad
                                    uiaImageArea.OperatesCameraPanTiltPadEnd(childPosition);
                                    // Pad movement and direction movement have separate stop
                                    // calls: PanTiltPadEnd reaches OperatesCameraPanTiltPadEnd,
                                    // and end reaches OperatesCameraPanTiltEnd.
                                    break;
                                // 上、右上、左、右、右下、下、左下、左、左上　以外
                                case SvCamPantiltNtyData.PantiltPantiltType.end:
                                    // パンチルト終了
                                    uiaImageArea.OperatesCameraPanTiltEnd(childPosition);
                                    break;

                                // Any other pan/tilt value is ignored without an error, and the
                                // END line is still written.
                                default:
                                    break;
                            }
                        }
                    }

                    // END is logged on every path that does not throw, including rejected input,
                    // so a START with no matching END in the log marks an exception.
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // Only ex.Message is written; the stack trace is not recorded.
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamPantiltNtyEvent()" + ex.Message);
                }
            }));

        }

        /// <summary>
        /// カメラAUX指示要求通知イベント処理
        /// </summary>
        /// <param name="type">AUXタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamAuxNtyEvent(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data)
        {
            // UIスレッドで処理実行
            this.BeginInvoke(new Action(() =>
            {
                // Aux notices follow the same queued flow as pan/tilt, but also need a
                // non-negative aux number read from data.auxtId. A negative value drops the
                // request before the position conversion is tried.
                try
                {
                    // SV→CL：カメラAUX指示要求通知
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamAuxNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアモード取得
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                    // 選択エリア取得
                    int selectArea = data.selectArea;
                    // AUXID取得
                    int auxId = data.auxtId;

                    // エリアモードと選択エリアが存在する場合
                    if ((areaMode >= 0) && (selectArea >= 0) && (auxId >= 0))
                    {
                        // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                        int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        // 変換正常の場合
                        if (childPosition != -1)
                        {
                            // Only AuxOn and AuxOff are handled. They map to the open and close
                            // operations for the given aux number on that cell; any other value
                            // leaves the switch with nothing done.
                            switch (type)
                            {
                                // ON
                                case SvCamAuxNtyData.AuxType.AuxOn:
                                    // AUXON
                                    uiaImageArea.OperatesCameraAuxOpen(childPosition, auxId);
                                    break;
                                // OFF
                                case SvCamAuxNtyData.AuxType.AuxOff:
                                    // AUXOFF
                                    uiaImageArea.OperatesCameraAuxClose(childPosition, auxId);
                                    break;
                            }
                        }
                    }

                    // Written whether the aux request was applied, rejected or unmatched.
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // The aux error is logged and swallowed, like the other handlers.
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamAuxNtyEvent()" + ex.Message);
                }
            }));

        }

        /// <summary>
        /// カメラプリセット指示要求通知イベント処理
        /// </summary>
        /// <param name="type">プリセットタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamPresetReqEvent(SvCamPresetReqData.PresetType type, SvCamPresetReqData data)
        {
            // UIスレッドで処理実行
            this.BeginInvoke(new Action(() =>
            {
                // The reply object is created before the try. That way both the success path and
                // the catch can set its flag, and the return block after the try can send it
                // whatever happened.
                ClPresetSuccessNtyData res = new ClPresetSuccessNtyData();

                try
                {
                    // SV→CL：カメラプリセット指示要求通知
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamPresetReqEvent() ");
                    // Besides the common area mode and area number, preset requests carry a preset
                    // index and a name; the name is used only when registering.
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアモード取得
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                    // 選択エリア取得
                    int selectArea = data.selectArea;
                    // プリセットID取得
                    int selectIndex = data.presetId;
                    // プリセットネーム取得
                    string presetName = data.presetName;

                    // The raw request, including the type, is logged before validation so rejected
                    // requests can still be traced.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット情報 areaMode = " + areaMode.ToString() + ", selectPosition = " + selectArea + ", selectIndex = " + selectIndex + ", presetName = " + presetName + ", presetType = " + type.ToString());

                    // エリアモードと選択エリアが存在する場合
                    if ((areaMode >= 0) && (selectArea >= 0) && (selectIndex >= 0))
                    {
                        // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                        int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        // Logged before the -1 test, so a failed conversion appears here as
                        // childPosition = -1.
                        APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット情報 childPosition = " + childPosition);

                        // 変換正常の場合
                        if (childPosition != -1)
                        {

                            // presetSuccess becomes true after this switch for any type value once
                            // the conversion succeeds, even if the type matches no case. When
                            // validation or conversion fails it is left as constructed, and an
                            // exception sets it to false.
                            switch (type)
                            {
                                // 移動
                                case SvCamPresetReqData.PresetType.preMove:
                                    // 指定プリセット移動
                                    uiaImageArea.OperatesCameraPreset(childPosition, selectIndex);
                                    break;
                                // 登録
                                case SvCamPresetReqData.PresetType.preEntry:
                                    // 指定プリセット登録
                                    PresetEntryInfoCommon pIfc = uiaImageArea.OperatesCameraPresetSave(childPosition, selectIndex, presetName) as PresetEntryInfoCommon;

                                    // プリセット登録結果がある場合
                                    if (pIfc != null)
                                    {
                                        // The save result is read through an as cast, so a null or
                                        // differently typed result skips these checks. Only two
                                        // results raise a message, a dome camera error and a
                                        // failed fisheye registration. They share the caption key
                                        // and differ only in the text key, and neither changes
                                        // presetSuccess.
                                        if (pIfc.Result == PresetEntryResult.V5DomeCameraErr)
                                        {
                                            // プリセット登録エラー表示
                                            this._stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                                            this._stillErrorMessageText = "MF_MSG_PRESETENTRY_ERR";
                                            msgTimerstillErrorMessage.Interval = 100;    // 表示間隔
                                            // The keys are stored in the form fields first, then
                                            // the timer is started with an interval of 100. A
                                            // second error before the timer fires overwrites both
                                            // fields.
                                            msgTimerstillErrorMessage.Start();
                                        }
                                        else if (pIfc.Result == PresetEntryResult.FisheyeEntryFailed)
                                        {
                                            // プリセット登録エラー表示
                                            this._stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                                            this._stillErrorMessageText = "MF_MSG_FISHEYEDECODE_PRESET_ERR";
                                            msgTimerstillErrorMessage.Interval = 100;    // 表示間隔
                                            msgTimerstillErrorMessage.Start();
                                        }
                                    }
                                    break;
                                // 削除
                                case SvCamPresetReqData.PresetType.preDel:
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット削除処理");
                                    // 指定プリセット削除
                                    uiaImageArea.DeleteCameraPreset(childPosition, selectIndex);
                                    // Deletion passes the same child position and preset index as
                                    // a move.
                                    break;
                            }

                            APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");

                            // クライアント通知データ作成成功
                            res.presetSuccess = true;
                        }
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamPresetReqEvent()" + ex.Message);
                    // クライアント通知データ作成失敗
                    res.presetSuccess = false;
                }

                // 返却フラグがtrueの場合
                if (data.returnFlag)
                {
                    // Runs only when the request sets returnFlag, and it runs whether or not the
                    // preset operation succeeded, so a rejected or failed request is still
                    // answered with its flag.
                    try
                    {
                        // Clients are notified on a separate thread so the UI thread does not
                        // block on WCF calls to each client. This try only covers creating and
                        // starting the thread. Each client call in the loop has its own.
                        Thread thread = new Thread(() =>
                        {
                            // CL通知：クライアント通知データクラス
                            foreach (IClient client in ServerImpl.Clients)
                            {
                                // A client that throws is logged and skipped, so the remaining
                                // clients in ServerImpl.Clients are still sent the same res
                                // object.
                                try
                                {
                                    client.ClPresetSuccessNty(res);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamPresetReqEvent()" + ex.Message);
                                }
                            }
                        });

                        // プリセット結果通知
                        thread.Start();
                    }
                    catch (Exception ex)
                    {
                        // Covers failure to create or start the thread; in that case no client is
                        // notified.
                        APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamPresetReqEvent()" + ex.Message);
                    }
                }
            }));
        }

        /// <summary>
        /// カメラ明るさ指示要求通知イベント処理
        /// </summary>
        /// <param name="type">明るさタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamLumiNtyEvent(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data)
        {
            // Unlike most handlers here, luminosity notices are processed directly on the calling
            // thread without BeginInvoke. uiaImageArea is therefore called from that thread, and
            // the caller waits until the operation returns. Validation and conversion match the
            // pan/tilt handler.
            try
            {
                // SV→CL：カメラ明るさ指示要求通知
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamLumiNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                // エリアモード取得
                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                // 選択エリア取得
                int selectArea = data.selectArea;

                // エリアモードと選択エリアが存在する場合
                if ((areaMode >= 0) && (selectArea >= 0))
                {
                    // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                    int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    // 変換正常の場合
                    if (childPosition != -1)
                    {

                        // down, normal and up select darker, standard and brighter; end stops the
                        // adjustment. Any other value does nothing.
                        switch (type)
                        {
                            // 暗く
                            case SvCamLumiNtyData.LumiType.down:
                                uiaImageArea.OperatesCameraLuminosityDown(childPosition);
                                break;
                            // 標準
                            case SvCamLumiNtyData.LumiType.normal:
                                uiaImageArea.OperatesCameraLuminosityNormal(childPosition);
                                break;
                            // 明るく
                            case SvCamLumiNtyData.LumiType.up:
                                uiaImageArea.OperatesCameraLuminosityUp(childPosition);
                                break;
                            // 停止
                            case SvCamLumiNtyData.LumiType.end:
                                uiaImageArea.OperatesCameraLuminosityEnd(childPosition);
                                break;
                        }
                    }
                }

                // Logged on every non-throwing path, as in the queued handlers.
                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // Because this handler runs on the caller's thread, this catch is what stops an
                // exception from reaching the WCF caller.
                APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamLumiNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// カメラ機能モード指示要求通知イベント処理
        /// </summary>
        /// <param name="type">ムーブタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamAutoMoveNtyEvent(SvCamAutoMoveNtyData.MoveType type, SvCamAutoMoveNtyData data)
        {

            // UIスレッドで処理実行
            this.BeginInvoke(new Action(() =>
            {
                // Auto-move notices are queued to the UI thread and validated like pan/tilt; the
                // switch then selects among the automatic camera modes.
                try
                {
                    // SV→CL：カメラ機能モード指示要求通知
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamAutoMoveNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアモード取得
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                    // 選択エリア取得
                    int selectArea = data.selectArea;

                    // エリアモードと選択エリアが存在する場合
                    if ((areaMode >= 0) && (selectArea >= 0))
                    {
                        // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                        int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        // 変換正常の場合
                        if (childPosition != -1)
                        {

                            // Most cases act on childPosition. The three extended patrol cases act
                            // on the image area's own selected position instead.
                            switch (type)
                            {
                                // オート
                                case SvCamAutoMoveNtyData.MoveType.auto:
                                    // The auto value chooses between tracking and autofocus.
                                    // Tracking is used only when ImageCount is at most
                                    // MarkerModeArea and GetAutoTrackSetting() returns 1. For
                                    // example, if MarkerModeArea is 1 and tracking is enabled, one
                                    // image takes the tracking branch while four images fall back
                                    // to autofocus. Each branch writes its own operation log key.
                                    if (uiaImageArea.ImageCount <= uiaImageArea.MarkerModeArea
                                                                    && uiaImageArea.GetAutoTrackSetting() == 1)
                                    {
                                        // Within tracking, the cell must be in marker mode 1 and
                                        // the selected area's electronic zoom must be OneTimes to
                                        // get manual lock-on at the center; otherwise automatic
                                        // tracking starts.
                                        if (uiaImageArea.GetMarkerMode(childPosition) == 1
                                            && uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes)
                                        {
                                            // マニュアル/ロックオン/ON/(1分割＋各エリアON＋拡大表示OFF)に対応
                                            uiaImageArea.OperatesCameraManualLockOnCenter(childPosition);
                                        }
                                        else
                                        {
                                            // オート/オートトラック/ON/(1分割＋各エリアON＋拡大表示OFF)のとき
                                            uiaImageArea.OperatesCameraAutoAutoTrack(childPosition);
                                        }

                                        // liveログporting対応(WCFのauto)
                                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
                                    }
                                    else
                                    {
                                        // フォーカスオート
                                        uiaImageArea.OperatesCameraFocusAuto(childPosition);

                                        // liveログporting対応（フォーカスオート）
                                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
                                    }
                                    break;
                                // オートトラック
                                case SvCamAutoMoveNtyData.MoveType.autoTrack:
                                    // オートトラック
                                    uiaImageArea.OperatesCameraAutoAutoTrack(childPosition);
                                    // Unlike auto, this value starts automatic tracking without
                                    // checking image count, marker mode or zoom.
                                    break;
                                // オート開始
                                case SvCamAutoMoveNtyData.MoveType.autoStart:
                                    // A true return from OperatesCameraAutoStart is treated as an
                                    // error. It raises the auto-mode message through the same
                                    // field-and-timer path as preset registration errors; false
                                    // shows nothing.
                                    if (uiaImageArea.OperatesCameraAutoStart(childPosition))
                                    {
                                        // オートモードエラー表示
                                        this._stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                                        this._stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                                        msgTimerstillErrorMessage.Interval = 100;    // 表示間隔
                                        msgTimerstillErrorMessage.Start();
                                    }
                                    break;
                                // プリセットシーケンス
                                case SvCamAutoMoveNtyData.MoveType.autoPrese:
                                    // The preset sequence case uses the same true-means-error rule
                                    // and the same message keys as auto start.
                                    if (uiaImageArea.OperatesCameraAutoPresetSequence(childPosition))
                                    {
                                        // オートモードエラー表示
                                        this._stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                                        this._stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                                        msgTimerstillErrorMessage.Interval = 100;    // 表示間隔
                                        msgTimerstillErrorMessage.Start();
                                    }
                                    break;
                                // ソート
                                case SvCamAutoMoveNtyData.MoveType.autoOrt:
                                    // ソート
                                    uiaImageArea.OperatesCameraAutoSort(childPosition);
                                    // Sort and patrol act on childPosition with no result checked.
                                    break;
                                // 巡回
                                case SvCamAutoMoveNtyData.MoveType.autoPatrol:
                                    // 巡回
                                    uiaImageArea.OperatesCameraAutoPatrol(childPosition);
                                    break;
                                // The extended patrol values pass uiaImageArea.SelectPositon with
                                // modes 2, 3 and 4 rather than childPosition. childPosition only
                                // decides whether this switch is reached at all.
                                case SvCamAutoMoveNtyData.MoveType.autoPatrol2:
                                    // 無操作時間経過後：巡回
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 2);
                                    break;
                                // Mode 3 is the automatic pan variant of the extended patrol.
                                case SvCamAutoMoveNtyData.MoveType.autoPatrol3:
                                    // 無操作時間経過後：自動パン
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 3);
                                    break;
                                // Mode 4 is the preset sequence variant of the extended patrol.
                                case SvCamAutoMoveNtyData.MoveType.autoPatrol4:
                                    // 無操作時間経過後：プリセットシーケンス
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon, 4);
                                    break;
                                // オート、オートトラック、オート開始、プリセットシーケンス、ソート、巡回、巡回2、巡回3、巡回4　以外
                                case SvCamAutoMoveNtyData.MoveType.end:
                                    // オート終了
                                    uiaImageArea.OperatesCameraAutoEnd(childPosition);
                                    // end stops the automatic mode on the cell. Values outside the
                                    // listed cases do nothing.
                                    break;
                            }
                        }
                    }

                    // Written on every non-throwing path, including when the auto-start or
                    // preset-sequence error message was raised.
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamAutoMoveNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// カメラフォーカス指示要求通知イベント処理
        /// </summary>
        /// <param name="type">フォーカスタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamFocusNtyEvent(SvCamFocusNtyData.FocusType type, SvCamFocusNtyData data)
        {
            // Focus notices, like luminosity, run synchronously on the calling thread without
            // BeginInvoke. Validation and conversion are the same as for pan/tilt.
            try
            {
                // SV→CL：カメラフォーカス指示要求通知
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamFocusNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                // エリアモード取得
                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                // 選択エリア取得
                int selectArea = data.selectArea;

                // エリアモードと選択エリアが存在する場合
                if ((areaMode >= 0) && (selectArea >= 0))
                {
                    // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                    int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                    // 変換正常の場合
                    if (childPosition != -1)
                    {

                        // auto, near and far map to their focus operations, and end stops focus
                        // movement. Any other value falls through with nothing done.
                        switch (type)
                        {
                            // オート
                            case SvCamFocusNtyData.FocusType.auto:
                                // フォーカスオート
                                uiaImageArea.OperatesCameraFocusAuto(childPosition);
                                break;
                            // 至近
                            case SvCamFocusNtyData.FocusType.near:
                                // フォーカスマイナス
                                uiaImageArea.OperatesCameraFocusNear(childPosition);
                                break;
                            // 無限
                            case SvCamFocusNtyData.FocusType.far:
                                // フォーカスプラス
                                uiaImageArea.OperatesCameraFocusFar(childPosition);
                                break;
                            // オート、至近、無限　以外
                            case SvCamFocusNtyData.FocusType.end:
                                // フォーカス停止
                                uiaImageArea.OperatesCameraFocusEnd(childPosition);
                                break;
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // Catching here keeps focus errors from propagating back to the WCF caller on this
                // thread.
                APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamFocusNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// カメラズーム指示要求通知イベント処理
        /// </summary>
        /// <param name="type">ズームタイプ</param>
        /// <param name="data">送信するデータ</param>
        public void SvCamZoomNtyEvent(SvCamZoomNtyData.ZoomType type, SvCamZoomNtyData data)
        {
            // UIスレッドで処理実行
            this.BeginInvoke(new Action(() =>
            {
                // Zoom notices are queued to the UI thread and validated like pan/tilt.
                try
                {
                    // SV→CL：カメラズーム指示要求通知
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamZoomNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // エリアモード取得
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)(data.areaMode);
                    // 選択エリア取得
                    int selectArea = data.selectArea;

                    // エリアモードと選択エリアが存在する場合
                    if ((areaMode >= 0) && (selectArea >= 0))
                    {
                        // エリアNoから子レイアウトﾎﾟｼﾞｼｮﾝに変換
                        int childPosition = FullAreaNoToChildLayoutNo(areaMode, selectArea);
                        // 変換正常の場合
                        if (childPosition != -1)
                        {
                            // minus and plus drive the zoom and end stops it. reset calls the lens
                            // reset, and the default case ignores everything else.
                            switch (type)
                            {
                                // －
                                case SvCamZoomNtyData.ZoomType.minus:
                                    // ズームマイナス
                                    uiaImageArea.OperatesCameraZoomMinus(childPosition);
                                    break;
                                // ＋
                                case SvCamZoomNtyData.ZoomType.plus:
                                    // ズームプラス
                                    uiaImageArea.OperatesCameraZoomPlus(childPosition);
                                    break;
                                // －、＋以外
                                case SvCamZoomNtyData.ZoomType.end:
                                    // ズーム停止
                                    uiaImageArea.OperatesCameraZoomEnd(childPosition);
                                    break;
                                // ０
                                case SvCamZoomNtyData.ZoomType.reset:
                                    // 鏡筒リセット
                                    uiaImageArea.OperatesCameraZoomReset(childPosition);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // Logged even when the zoom value was unmatched or the area values were
                    // rejected.
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERR, "[WCF] SvCamZoomNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 画像Update要求イベント処理
        /// </summary>
        /// <param name="val">"更新"ならtrue, "消去"ならfalse</param>
        public void SvAreaImageNtyEvent(bool val)
        {
            // Forwards the update-or-clear flag unchanged to SvAreaRefleshNtyEvent on the calling
            // thread, adding only START and END log lines.
            APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

            // There is no try here, so an exception from this call is not caught in this method
            // and END is not written.
            SvAreaRefleshNtyEvent(val);

            APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
        }

        #endregion

    }
}
