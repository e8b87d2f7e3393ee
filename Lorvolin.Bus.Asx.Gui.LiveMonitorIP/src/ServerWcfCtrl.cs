/*
 * Hosts the live monitor's WCF service over net.tcp and routes each incoming call to the main
 * form. The constructor hands its work to a thread-pool task: it attaches the form's handlers to
 * ServerImpl's static events, opens a ServiceHost at the given URL, and then blocks on an
 * AutoResetEvent. That task holds the host until Close runs. Close clears the loop flag, closes
 * the host and signals the event so the waiting task can finish.
 */
using System.Windows.Forms;
using System.Threading.Tasks;
using System.ServiceModel;
using System.ServiceModel.Description;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
//============================================================================
/// <summary>
/// LiveMonitorIP内IP_ServerクラスのWCFコントロール管理用のクラス
/// </summary>
/// <remarks>
/// LiveMonitorIP内IP_ServerクラスのWCFコントロール管理を管理する
/// </remarks>
//----------------------------------------------------------------------------
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// One instance serves one LiveMainFormIP, and Close must be called for the background task to
    /// end.
    /// </summary>
    public class ServerWcfCtrl
    {
        #region メンバフィールド

        /// <summary>
        /// Form whose methods handle the service events; it is kept so the task can reach it after
        /// the constructor returns.
        /// </summary>
        private LiveMainFormIP server;                          /// <summary>サーバークラスをもつ</summary>
        public IServer _service;                                /// <summary>ServerImplクラスのオブジェクトをもつ</summary>
        /// <summary>
        /// Set inside the background task, not in the constructor, so it may still be null for a
        /// short time after construction.
        /// </summary>
        protected ServiceHost _sHost;                           /// <summary>サーバー側のサービスホスト情報をもつ</summary>
        /// <summary>
        /// Starts unsignaled and is created only after the host has opened; Close uses it to wake
        /// the waiting task.
        /// </summary>
        private System.Threading.AutoResetEvent _autoEvent;     /// <summary>スレッド制御用</summary>
        /// <summary>
        /// Loop condition for the waiting task; it stays true until Close sets it to false.
        /// </summary>
        private bool _mainFlag = true;                          /// <summary>スレッド終了フラグ</summary>

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ServerWcfCtrl(LiveMainFormIP server, string LiveMonitorUrl)
        {
            // Stored before the task starts, so the form reference is already set when the task
            // runs.
            this.server = server;

            // All setup runs here, so the constructor returns before the host is open and does not
            // block the form's thread.
            Task.Run(() =>
            {
                // WCF用イベント登録
                ServerImpl.SvAreaImageNtyEvent += server.SvAreaImageNtyEvent;
                // The events are static, so the form subscribes through the type. This is needed
                // because ServiceHost creates the ServerImpl objects itself, and the form never
                // gets an instance to subscribe to. Each ServerWcfCtrl that is constructed adds
                // its own set of handlers.
                ServerImpl.SvStopAllAreaNtyEvent += server.SvStopAllAreaNtyEvent;
                ServerImpl.SvLiveStartNtyEvent += server.SvLiveStartNtyEvent;
                ServerImpl.SvImageInfoNtyEvent += server.SvImageInfoNtyEvent;
                ServerImpl.SvCamZoomNtyEvent += server.SvCamZoomNtyEvent;
                ServerImpl.SvCamFocusNtyEvent += server.SvCamFocusNtyEvent;
                ServerImpl.SvCamAutoMoveNtyEvent += server.SvCamAutoMoveNtyEvent;
                ServerImpl.SvCamLumiNtyEvent += server.SvCamLumiNtyEvent;
                ServerImpl.SvCamPresetReqEvent += server.SvCamPresetReqEvent;
                ServerImpl.SvCamAuxNtyEvent += server.SvCamAuxNtyEvent;
                ServerImpl.SvCamPantiltNtyEvent += server.SvCamPantiltNtyEvent;
                ServerImpl.SvJudgeImaegReqEvent += server.SvJudgeImaegReqEvent;
                ServerImpl.SvCamTextNtyEvent += server.SvCamTextNtyEvent;
                ServerImpl.SvSearchPlayNtyEvent += server.SvSearchPlayNtyEvent;
                ServerImpl.SvPlayTimeNtyEvent += server.SvPlayTimeNtyEvent;
                ServerImpl.SvPlayMultiNtyEvent += server.SvPlayMultiNtyEvent;
                ServerImpl.SvStopAreaNtyEvent += server.SvStopAreaNtyEvent;
                ServerImpl.SvCtrlerPantiltNtyEvent += server.SvCtrlerPantiltNtyEvent;
                ServerImpl.SvDirectFirstPlayNtyEvent += server.SvDirectFirstPlayNtyEvent;
                ServerImpl.SvCamCompensationNtyEvent += server.SvCamCompensationNtyEvent;
                ServerImpl.SvCamSuperdynamicNtyEvent += server.SvCamSuperdynamicNtyEvent;
                ServerImpl.SvCamAutoBackForcusNtyEvent += server.SvCamAutoBackForcusNtyEvent;
                ServerImpl.SvAreaSelectNtyEvent += server.SvAreaSelectNtyEvent;
                ServerImpl.SvCamPrivacyModeNtyEvent += server.SvCamPrivacyModeNtyEvent;
                ServerImpl.SvPlayContinueNtyEvent += server.SvPlayContinueNtyEvent;
                ServerImpl.SvEdgeRecordingNtyEvent += server.SvEdgeRecordingNtyEvent;
                ServerImpl.SvEdgeRecordingCtlNtyEvent += server.SvEdgeRecordingCtlNtyEvent;
                ServerImpl.SvSdRecordingCtlNtyEvent += server.SvSdRecordingCtlNtyEvent;
                ServerImpl.SvVisibleEnhancementNtyEvent += server.SvVisibleEnhancementNtyEvent;
                ServerImpl.SvImageSendNtyEvent += server.SvImageSendNtyEvent;
                ServerImpl.SvExtractionAudioNtyEvent += server.SvExtractionAudioNtyEvent;
                ServerImpl.SvPresetLinkageNtyEvent += server.SvPresetLinkageNtyEvent;
                ServerImpl.SvChangeSelectAreaNtyEvent += server.SvChangeSelectAreaNtyEvent;
                ServerImpl.SvCroppingNtyEvent += server.SvCroppingNtyEvent;
                ServerImpl.SvSelectCamIdNtyEvent += server.SvSelectCamIdNtyEvent;
                ServerImpl.SvMorPcNtyEvent += server.SvMorPcNtyEvent;
                ServerImpl.SvJudgePcMorModeReqEvent += server.SvJudgePcMorModeReqEvent;
                ServerImpl.SvDistortionCorrectionReqEvent += server.SvDistortionCorrectionReqEvent;
                ServerImpl.SvAreaChangeNtyEvent += server.SvAreaChangeNtyEvent;
                ServerImpl.SvCamDateChangeNtyEvent += server.SvCamDateChangeNtyEvent;
                ServerImpl.SvHddCommandNtyEvent += server.SvHddCommandNtyEvent;
                ServerImpl.SvVolumeNtyEvent += server.SvVolumeNtyEvent;
                ServerImpl.SvFlgDownloadNtyEvent += server.SvFlgDownloadNtyEvent;
                ServerImpl.SvCamDateTimeReqEvent += server.SvCamDateTimeReqEvent;
                ServerImpl.SvResetSelNtyEvent += server.SvResetSelNtyEvent;
                ServerImpl.SvSdBackupNtyEvent += server.SvSdBackupNtyEvent;
                ServerImpl.SvSoundNtyEvent += server.SvSoundNtyEvent;
                ServerImpl.SvDelAndRestartNtyEvent += server.SvDelAndRestartNtyEvent;
                ServerImpl.SvRestartNogoodNtyEvent += server.SvRestartNogoodNtyEvent;
                ServerImpl.SvStillPictureNtyEvent += server.SvStillPictureNtyEvent;
                ServerImpl.SvVideoClearNtyEvent += server.SvVideoClearNtyEvent;
                ServerImpl.SvAreaRefleshNtyEvent += server.SvAreaRefleshNtyEvent;
                ServerImpl.SvCamTextReqEvent += server.SvCamTextReqEvent;
                ServerImpl.SvAvmdCheckNtyEvent += server.SvAvmdCheckNtyEvent;
                ServerImpl.SvFaceflameCheckNtyEvent += server.SvFaceflameCheckNtyEvent;
                ServerImpl.SvEvmodeCheckNtyEvent += server.SvEvmodeCheckNtyEvent;
                ServerImpl.SvRestartAllAreaNtyEvent += server.SvRestartAllAreaNtyEvent;
                ServerImpl.SvGroupChangeNtyEvent += server.SvGroupChangeNtyEvent;
                ServerImpl.SvSequenceNtyEvent += server.SvSequenceNtyEvent;
                ServerImpl.SvMoniCheckNtyEvent += server.SvMoniCheckNtyEvent;
                ServerImpl.SvFullScreenNtyEvent += server.SvFullScreenNtyEvent;
                ServerImpl.SvVideoOffNtyEvent += server.SvVideoOffNtyEvent;
                ServerImpl.SvCamLayoutNtyEvent += server.SvCamLayoutNtyEvent;
                ServerImpl.SvAlarmAutoRetNtyEvent += server.SvAlarmAutoRetNtyEvent;
                ServerImpl.SvMoniRestartNtyEvent += server.SvMoniRestartNtyEvent;
                ServerImpl.SvAlarmLinkageNtyEvent += server.SvAlarmLinkageNtyEvent;
                ServerImpl.SvAreaClearNtyEvent += server.SvAreaClearNtyEvent;
                ServerImpl.SvLifeCheckReqEvent += server.SvLifeCheckReqEvent;
                ServerImpl.SvASR500PantiltCloseNtyEvent += server.SvASR500PantiltCloseNtyEvent;
                ServerImpl.SvFisheyeCtlNtyEvent += server.SvFisheyeCtlNtyEvent;
                ServerImpl.SvImageAreaClearNtyEvent += server.SvImageAreaClearNtyEvent;
                ServerImpl.SvEquipExclusionClearNtyEvent += server.SvEquipExclusionClearNtyEvent;
                ServerImpl.SvHealthCheckNtyEvent += server.SvHealthCheckNtyEvent;
                ServerImpl.SvForcusCamExistNtyEvent += server.SvForcusCamExistNtyEvent;
                ServerImpl.SvGetStatusNtyEvent += server.SvGetStatusNtyEvent;
                ServerImpl.SvAreaClearSearchNtyEvent += server.SvAreaClearSearchNtyEvent;
                ServerImpl.SvPlaytimeReqEvent += server.SvPlaytimeReqEvent;
                ServerImpl.SvCloseNtyEvent += server.SvCloseNtyEvent;
                ServerImpl.SvWiperNtyEvent += server.SvWiperNtyEvent;
                ServerImpl.SvClearFisheyeDecNtyEvent += server.SvClearFisheyeDecNtyEvent;
                ServerImpl.SvSequenceStateNtyEvent += server.SvSequenceStateNtyEvent;
                ServerImpl.SvLiveAlarmExecNtyEvent += server.SvLiveAlarmExecNtyEvent;
                ServerImpl.SvSetContextMenuNtyEvent += server.SvSetContextMenuNtyEvent;
                // A few events are wired to handlers with different names, such as
                // SvAlarmFrameNtyEvent to SvSetFrameNtyEvent. When adding or renaming a pairing,
                // match the handler to the event here and do not go by the name.
                ServerImpl.SvAlarmFrameNtyEvent += server.SvSetFrameNtyEvent;
                ServerImpl.SvClearFrameNtyEvent += server.SvClearFrameNtyEvent;
                ServerImpl.SvSetSeqModeNtyEvent += server.SvSetSeqModeNtyEvent;
                // Here the handler name ends in Event without Nty, and on the next line
                // SvGetEnhancementNty has no Event suffix.
                ServerImpl.SvChangeRaiseNumberOfAreaNtyEvent += server.SvChangeRaiseNumberOfAreaEvent;
                ServerImpl.SvGetEnhancementNtyEvent += server.SvGetEnhancementNty;
                ServerImpl.SvCamCtlJudgeImaegNtyEvent += server.SvCamCtlJudgeImaegNtyEvent;
                ServerImpl.SvSetDisplayScaleNtyEvent += server.SvSetDisplayScaleNtyEvent;
                ServerImpl.SvSetStartGroupNtyEvent += server.SvSetStartGroupNtyEvent;
                ServerImpl.SvSetStartSequenceNtyEvent += server.SvSetStartSequenceNtyEvent;
                ServerImpl.SvAudioStopNtyEvent += server.SvAudioStopNtyEvent;
                ServerImpl.SvSetCipherKeyNtyEvent += server.SvSetCipherKeyNtyEvent;

                // Passing the type, not an object, lets WCF create ServerImpl instances for
                // incoming calls. The handlers must be attached before Open so that no early call
                // arrives with no subscriber.
                _sHost = new ServiceHost(typeof(ServerImpl));
                // A single endpoint for IServer. It uses TCP with transport-level security, so
                // clients need a matching NetTcpBinding. LiveMonitorUrl is used as the endpoint
                // address and should be a net.tcp URI.
                _sHost.AddServiceEndpoint(typeof(Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.IServer),
                                new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.Transport),
                                                                      LiveMonitorUrl);
                // Opening the host starts listening, and remote calls from then on raise the
                // events wired above. If Open throws, the lines after it are not reached, and
                // _autoEvent stays null.
                _sHost.Open();

                // Created after Open, so a Close that runs before this point finds it null and
                // skips the Set.
                _autoEvent = new System.Threading.AutoResetEvent(false);

                while (_mainFlag) _autoEvent.WaitOne();
            });
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        public void Close()
        {
            // スレッド終了
            _mainFlag = false;

            // The null check covers a Close that runs before the task has created the host, and in
            // that case there is nothing to close.
            if (_sHost != null)
            {
                // Closing the host stops it from accepting calls. The static event subscriptions
                // are left as they are.
                _sHost.Close();
            }

            // Null when the task has not reached its wait yet, or when Open failed.
            if (_autoEvent != null)
            {
                // The flag is cleared before this Set, and that order matters. The woken task
                // re-checks _mainFlag, sees false and leaves the loop. If Set came first, the task
                // could wake, still see true, and wait again with nothing left to signal it.
                // Because this is an AutoResetEvent, one Set releases exactly one wait.
                _autoEvent.Set();
            }
        }
    }
}
