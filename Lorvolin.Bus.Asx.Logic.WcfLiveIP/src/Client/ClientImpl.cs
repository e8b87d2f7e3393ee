/*
 * Turns each incoming client call into a synchronous raise of one matching public event, so the
 * code that subscribes to ClientImpl receives exactly the arguments the caller passed. Every
 * method is a one-line forwarder. It invokes its event field directly on the caller's thread, runs
 * the handlers in subscription order and lets any exception from a handler propagate back to the
 * caller. No method checks for null, so each event must have at least one subscriber before its
 * method is called; otherwise the invocation throws NullReferenceException. The instance keeps no
 * state beyond the events' invocation lists, and only Request returns a value.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client
{
    /// <summary>
    /// Relays only: the handlers subscribed to these events do the real work, and this class
    /// neither filters, queues nor copies the arguments it forwards.
    /// </summary>
    public class ClientImpl : IClient
    {
        /// 要求.
        public event WcfDataClass.DelegateRequestEvent RequestEvent;

        /// <summary>
        /// With several handlers attached, all of them run in subscription order, but only the last
        /// handler's return value reaches the caller; the earlier results are dropped.
        /// </summary>
        public object Request(WcfDataClass data)
        {
            return this.RequestEvent(data);
        }

        ///通知.
        public event WcfDataClass.DelegateNotifyEvent NotifyEvent;

        /// <summary>
        /// Notification counterpart of Request: handlers receive the same WcfDataClass instance,
        /// and nothing comes back to the caller except an exception a handler throws.
        /// </summary>
        public void Notify(WcfDataClass data)
        {
            this.NotifyEvent(data);
        }

        /// (クライアント)フォーカスカメラが存在しないのか確認する.
        public event ClForcusCamExistChkNtyData.DelegateClForcusCamExistChkNtyEvent ClForcusCamExistChkNtyEvent;

        /// <summary>
        /// ClForcusCamExistChkNtyData is a class, so handlers receive the caller's own instance; a
        /// flag such as forcusCameraExistFlg that a handler sets is visible to the caller once this
        /// returns.
        /// </summary>
        public void ClForcusCamExistChkNty(ClForcusCamExistChkNtyData data)
        {
            this.ClForcusCamExistChkNtyEvent(data);
        }

        /// (クライアント)ダウンロード時中は親画像とチェックすることにフラグを立てる.
        public event ClFlgDownloadNtyData.DelegateClFlgDownloadNtyEvent ClFlgDownloadNtyEvent;

        /// <summary>
        /// The delegate takes no arguments, so this call only signals that the event happened; the
        /// same holds for the other parameterless methods below.
        /// </summary>
        public void ClFlgDownloadNty()
        {
            this.ClFlgDownloadNtyEvent();
        }

        /// (クライアント)フリーズ再生中かどうかを返す.
        public event ClJudgeContinueNtyData.DelegateClJudgeContinueNtyEvent ClJudgeContinueNtyEvent;

        public void ClJudgeContinueNty(ClJudgeContinueNtyData data)
        {
            this.ClJudgeContinueNtyEvent(data);
        }

        /// (クライアント)マイク状態を設定する.
        public event ClMicStateNtyData.DelegateClMicStateNtyEvent ClMicStateNtyEvent;

        /// <summary>
        /// Forwards the MicType value on its own rather than inside a data object; ClSoundStateNty
        /// below does the same with SoundType.
        /// </summary>
        public void ClMicStateNty(ClMicStateNtyData.MicType type)
        {
            this.ClMicStateNtyEvent(type);
        }

        /// (クライアント)スピーカー状態を設定する.
        public event ClSoundStateNtyData.DelegateClSoundStateNtyEvent ClSoundStateNtyEvent;

        public void ClSoundStateNty(ClSoundStateNtyData.SoundType type)
        {
            this.ClSoundStateNtyEvent(type);
        }

        /// (クライアント)カメラの音声モードを切り替え通知.
        public event ClAudioModeNtyData.DelegateClAudioModeNtyEvent ClAudioModeNtyEvent;

        public void ClAudioModeNty(ClAudioModeNtyData data)
        {
            this.ClAudioModeNtyEvent(data);
        }

        /// (クライアント)モニタの音量値.
        public event ClVolumeNtyData.DelegateClVolumeNtyEvent ClVolumeNtyEvent;

        public void ClVolumeNty(ClVolumeNtyData data)
        {
            this.ClVolumeNtyEvent(data);
        }

        /// (クライアント)球カメラの状態変化検知.
        public event ClStateNtyData.DelegateClStateNtyEvent ClStateNtyEvent;

        /// <summary>
        /// Arguments reach handlers in the order received, state type first and data second,
        /// matching the delegate signature.
        /// </summary>
        public void ClStateNty(ClStateNtyData.StateType type, ClStateNtyData data)
        {
            this.ClStateNtyEvent(type, data);
        }

        /// (クライアント)ポップアップを呼ぶ.
        public event ClPopupNtyData.DelegateClPopupNtyEvent ClPopupNtyEvent;

        public void ClPopupNty(ClPopupNtyData data)
        {
            this.ClPopupNtyEvent(data);
        }

        /// (クライアント)各コントロールの有効無効切替の設定.
        public event ClFormEnableSetNtyData.DelegateClFormEnableSetNtyEvent ClFormEnableSetNtyEvent;

        public void ClFormEnableSetNty(ClFormEnableSetNtyData data)
        {
            this.ClFormEnableSetNtyEvent(data);
        }

        /// (クライアント)顔追尾のフレームを表示する.
        public event ClFaceTrackStartNtyData.DelegateClFaceTrackStartNtyEvent ClFaceTrackStartNtyEvent;

        public void ClFaceTrackStartNty()
        {
            this.ClFaceTrackStartNtyEvent();
        }

        /// (クライアント)画面遷移.
        public event ClMainExitNtyData.DelegateClMainExitNtyEvent ClMainExitNtyEvent;

        public void ClMainExitNty()
        {
            this.ClMainExitNtyEvent();
        }

        /// (クライアント)切り出しエリアクリック通知.
        public event ClCroppingAreaClickNtyData.DelegateClCroppingAreaClickNtyEvent ClCroppingAreaClickNtyEvent;

        public void ClCroppingAreaClickNty()
        {
            this.ClCroppingAreaClickNtyEvent();
        }

        /// (クライアント)強調歪み補正対象エリア判定.
        public event ClJudgeCroppingModeNtyData.DelegateClJudgeCroppingModeNtyEvent ClJudgeCroppingModeNtyEvent;

        public void ClJudgeCroppingModeNty(ClJudgeCroppingModeNtyData data)
        {
            this.ClJudgeCroppingModeNtyEvent(data);
        }

        /// (クライアント)pc映像のモード設定.
        public event ClPcMorModeNtyData.DelegateClPcMorModeNtyEvent ClPcMorModeNtyEvent;

        public void ClPcMorModeNty(ClPcMorModeNtyData data)
        {
            this.ClPcMorModeNtyEvent(data);
        }

        /// (クライアント)歪み補正とスーパー歪み補正切り替え(画配上以外はスーパー歪み補正のみになるよう満配でイベントを飛ばしてる).
        public event ClDistortionCorrectionNtyData.DelegateClDistortionCorrectionNtyEvenet ClDistortionCorrectionNtyEvent;

        public void ClDistortionCorrectionNty(ClDistortionCorrectionNtyData data)
        {
            this.ClDistortionCorrectionNtyEvent(data);
        }

        /// (クライアント)矩形編集プレビュー更新通知.
        public event ClMorRectEditPrevAreaModeNtyData.DelegateClMorRectEditPrevAreaModeNtyEvent ClMorRectEditPrevAreaModeNtyEvent;

        public void ClMorRectEditPrevAreaModeNty()
        {
            this.ClMorRectEditPrevAreaModeNtyEvent();
        }

        /// (クライアント)状態遷移変更.
        public event ClStateChangeNtyData.DelegateClStateChangeNtyEvent ClStateChangeNtyEvent;

        public void ClStateChangeNty(ClStateChangeNtyData data)
        {
            this.ClStateChangeNtyEvent(data);
        }

        /// (クライアント)AVM追従枠非表示メニューを表示する.
        public event ClAVMDFrameVisibleNtyData.DelegateClAVMDFrameVisibleNtyEvent ClAVMDFrameVisibleNtyEvent;

        public void ClAVMDFrameVisibleNty(ClAVMDFrameVisibleNtyData data)
        {
            // Param in ClAVMDFrameVisibleNtyData starts at -1, so a payload passed on without
            // setting it reaches handlers with -1.
            this.ClAVMDFrameVisibleNtyEvent(data);
        }

        /// (クライアント)ライブ映像の連続アラーム停止通知.
        public event ClAlarmResetNtyData.DelegateClAlarmResetNtyEvent ClAlarmResetNtyEvent;

        public void ClAlarmResetNty()
        {
            this.ClAlarmResetNtyEvent();
        }

        /// (クライアント)黒送り時間経過によるスパ歪み撮像停止通知.
        public event ClVideoOffNtyData.DelegateClVideoOffNtyEvent ClVideoOffNtyEvent;

        public void ClVideoOffNty()
        {
            this.ClVideoOffNtyEvent();
        }

        /// (クライアント)ライブ画像取得用クライアント(LiveIPPC)終了通知.
        public event ClLiveCloseNtyData.DelegateClLiveCloseNtyEvent ClLiveCloseNtyEvent;

        public void ClLiveCloseNty()
        {
            this.ClLiveCloseNtyEvent();
        }

        /// (クライアント)フルスクリーン時の振分通知.
        public event ClFullScreenNtyData.DelegateClFullScreenNtyEvent ClFullScreenNtyEvent;

        public void ClFullScreenNty(ClFullScreenNtyData data)
        {
            this.ClFullScreenNtyEvent(data);
        }

        /// (クライアント)グループの切替.
        public event ClGroupChangeNtyData.DelegateClGroupChangeNtyEvent ClGroupChangeNtyEvent;

        /// <summary>
        /// GroupNo is -1 whenever the caller built the payload with new and did not set it.
        /// </summary>
        public void ClGroupChangeNty(ClGroupChangeNtyData data)
        {
            this.ClGroupChangeNtyEvent(data);
        }

        /// (クライアント)切替・一時停止.
        public event ClSequenceNtyData.DelegateClSequenceNtyEvent ClSequenceNtyEvent;

        /// <summary>
        /// type is a SequenceType: CHANGE, None and ShowSequence all equal 0, and PAUSE, STArt_STop
        /// and StartStopSequence all equal 1, so handlers may test against any of these names.
        /// </summary>
        public void ClSequenceNty(ClSequenceNtyData data, ClSequenceNtyData.SequenceType type)
        {
            this.ClSequenceNtyEvent(data, type);
        }

        /// (クライアント)ダウンロード.
        public event ClDownloadNtyData.DelegateClDownloadNtyEvent ClDownloadNtyEvent;

        public void ClDownloadNty(ClDownloadNtyData data)
        {
            // downloadType in the payload is a DownloadType, whose aliases Normal and Quick have
            // the same values as NormalDownload and QuickDownload.
            this.ClDownloadNtyEvent(data);
        }

        /// (クライアント)エリア選択時の振分通知.
        public event ClAreaSelectNtyData.DelegateClAreaSelectNtyEvent ClAreaSelectNtyEvent;

        public void ClAreaSelectNty(ClAreaSelectNtyData data)
        {
            this.ClAreaSelectNtyEvent(data);
        }

        /// (クライアント)フルスクリーンのクリア通知.
        public event ClAreaClearNtyData.DelegateClAreaClearNtyEvent ClAreaClearNtyEvent;

        public void ClAreaClearNty()
        {
            this.ClAreaClearNtyEvent();
        }

        /// (クライアント)映像監視 メニューの表示有無チェック.
        public event ClMoniVisibleNtyData.DelegateClMoniVisibleNtyEvent ClMoniVisibleNtyEvent;

        /// <summary>
        /// type ranges over the VisibleType values 0 to 6; for example MENUPANEL, MenuPanel and
        /// Menu all equal 3, and Operation is the only name for 6.
        /// </summary>
        public void ClMoniVisibleNty(ClMoniVisibleNtyData data, ClMoniVisibleNtyData.VisibleType type)
        {
            this.ClMoniVisibleNtyEvent(data, type);
        }

        /// (クライアント)ネットワークエラー通知.
        public event ClNetworkErrorNtyData.DelegateClNetworkErrorNtyEvent ClNetworkErrorNtyEvent;

        public void ClNetworkErrorNty(ClNetworkErrorNtyData data, ClNetworkErrorNtyData.NetworkErrorType type)
        {
            this.ClNetworkErrorNtyEvent(data, type);
        }

        /// (クライアント)スパ歪みハードエラーの通知.
        public event ClHardwareErrorNtyData.DelegateClHardwareErrorNtyEvent ClHardwareErrorNtyEvent;

        /// <summary>
        /// NORMAL and ICON both equal 0, and FULL and TEXT both equal 1, so the two names in a pair
        /// are interchangeable for handlers.
        /// </summary>
        public void ClHardwareErrorNty(ClHardwareErrorNtyData data, ClHardwareErrorNtyData.HardwareErrorType type)
        {
            this.ClHardwareErrorNtyEvent(data, type);
        }

        /// (クライアント)スパ歪み録画エラーの通知.
        public event ClSdStreamErrorNtyData.DelegateClSdStreamErrorNtyEvent ClSdStreamErrorNtyEvent;

        public void ClSdStreamErrorNty(ClSdStreamErrorNtyData data, ClSdStreamErrorNtyData.SdStreamErrType type)
        {
            this.ClSdStreamErrorNtyEvent(data, type);
        }

        /// (クライアント)カメラ状態表示切替通知.
        public event ClAlarmDispStateNtyData.DelegateClAlarmDispStateNtyEvent ClAlarmDispStateNtyEvent;

        public void ClAlarmDispStateNty(ClAlarmDispStateNtyData data)
        {
            this.ClAlarmDispStateNtyEvent(data);
        }

        /// (クライアント)画面内カメラランク(上限無し)切替通知.
        public event ClAlarmDispNumberNtyData.DelegateClAlarmDispNumberNtyEvent ClAlarmDispNumberNtyEvent;

        public void ClAlarmDispNumberNty(ClAlarmDispNumberNtyData data)
        {
            this.ClAlarmDispNumberNtyEvent(data);
        }

        /// (クライアント)アラームカメラ表示ON/OFF切替.
        public event ClAlarmCamDispNtyData.DelegateClAlarmCamDispNtyEvent ClAlarmCamDispNtyEvent;

        public void ClAlarmCamDispNty(ClAlarmCamDispNtyData data)
        {
            // The payload carries a handle plus equipmentID, cameraId and message; handlers
            // receive the caller's instance, not a copy.
            this.ClAlarmCamDispNtyEvent(data);
        }

        /// <summary>
        /// Raised only by ClSequenceCloseNty, with no arguments.
        /// </summary>
        public event ClSequenceCloseNtyData.DelegateClSequenceCloseNtyEvent ClSequenceCloseNtyEvent;

        public void ClSequenceCloseNty()
        {
            this.ClSequenceCloseNtyEvent();
        }

        ///カメラ制御画面ロジック.
        public event ClChangeRaiseNumberOfAreaData.DelegateClChangeRaiseNumberOfAreaNtyEvent ClChangeRaiseNumberOfAreaNtyEvent;

        public void ClChangeRaiseNumberOfAreaNty(ClChangeRaiseNumberOfAreaData data)
        {
            this.ClChangeRaiseNumberOfAreaNtyEvent(data);
        }

        /// <summary>
        /// Raised by ClSvCamDateTimeNty below; the method name contains Sv and the event name does
        /// not, so subscribers attach here rather than to a member named after the method.
        /// </summary>
        public event ClCamDateTimeNtyData.DelegateClCamDateTimeNtyEvent ClCamDateTimeNtyEvent;

        public void ClSvCamDateTimeNty(ClCamDateTimeNtyData data)
        {
            this.ClCamDateTimeNtyEvent(data);
        }

        /// スパ歪み強調補正状態取得要求通知(CS->GUI)
        public event ClGetEnhancementNtyData.DelegateClGetEnhancementNtyEvent ClGetEnhancementNtyEvent;

        /// <summary>
        /// Raises ClGetEnhancementNtyEvent with the received data, which carries judgeImage,
        /// enable, judgeCropping and areaMode.
        /// </summary>
        public void ClSvGetEnhancementNty(ClGetEnhancementNtyData res)
        {
            this.ClGetEnhancementNtyEvent(res);
        }

        /// 制御毎対応イメージを取得する(クライアント->GUI)
        public event ClCamCtlJudgeImaegNtyData.DelegateClCamCtlJudgeImaegNtyEvent ClCamCtlJudgeImaegNtyEvent;

        /// <summary>
        /// Passes the MethodType first and the data second; the type names the camera-control
        /// action, such as PRIVACYMODE_ON, that the judgeImage flag in res accompanies.
        /// </summary>
        public void ClCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData res)
        {
            this.ClCamCtlJudgeImaegNtyEvent(type, res);
        }

        /// phcamcontrol.getStatus要求通知(CS->GUI)
        public event ClGetStatusNtyData.DelegateClGetStatusNtyEvent ClGetStatusNtyEvent;

        public void ClGetStatusNty(ClGetStatusNtyData res)
        {
            this.ClGetStatusNtyEvent(res);
        }

        /// <summary>
        /// Raised by ClPresetSuccessNty with a payload whose presetSuccess flag defaults to false.
        /// </summary>
        public event ClPresetSuccessNtyData.DelegateClPresetSuccessNtyEvent ClPresetSuccessNtyEvent;

        public void ClPresetSuccessNty(ClPresetSuccessNtyData res)
        {
            this.ClPresetSuccessNtyEvent(res);
        }

        public event ClCamTextReqNtyData.DelegateClCamTextReqNtyEvent ClCamTextReqNtyEvent;

        /// <summary>
        /// Although its name ends in Event, this is the method that raises ClCamTextReqNtyEvent,
        /// and callers use it like the other notification methods here.
        /// </summary>
        public void ClCamTextReqEvent(ClCamTextReqNtyData res)
        {
            this.ClCamTextReqNtyEvent(res);
        }
    }
}
