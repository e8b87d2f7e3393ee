/*
 * Declares the duplex WCF service contract that clients call, with IClient as the callback
 * contract the service uses to call clients back. Five operations are request/reply: Initialize,
 * SvJudgeImaegReq, SvJudgePcMorModeReq, SvDistortionCorrectionReq and SvLifeCheckReq. They block
 * the caller until the service answers, while every other operation is one-way. Many notifications
 * pair an enum nested in a data class with an instance of that class. Operation names, parameter
 * names and parameter order form the wire contract, so changing them breaks clients built against
 * it.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System.ServiceModel;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server
{
    /// <summary>
    /// Setting CallbackContract makes the contract duplex, so it must be exposed on a binding that
    /// supports sessions and callbacks, such as NetTcpBinding or WSDualHttpBinding. A
    /// BasicHttpBinding endpoint fails validation when the host opens.
    /// </summary>
    [ServiceContractAttribute(CallbackContract = typeof(IClient))]
    public interface IServer
    {
    //--------------------Request--------------------
        [OperationContractAttribute()]
        void Initialize();
        /// <summary>
        /// One-way operations must return void and get no reply message, so an exception thrown by
        /// the service implementation is not reported back to the caller of this or any other
        /// one-way method here.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamPresetReq(SvCamPresetReqData.PresetType type, SvCamPresetReqData data);
        /// <summary>
        /// The caller waits for the SvJudgeImaegReqDataRes result and gets a timeout or
        /// communication exception if no answer arrives within the binding's send timeout.
        /// </summary>
        [OperationContractAttribute()]
        SvJudgeImaegReqDataRes SvJudgeImaegReq(SvJudgeImaegReqData data);
        /// <summary>
        /// The enum type is nested in a class from the Client.Data namespace, while the data object
        /// is a server-side type, which is why both namespaces are imported.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data);
        /// <summary>
        /// Takes no arguments, so everything the caller learns comes back in the returned
        /// SvJudgePcMorModeReqDataRes.
        /// </summary>
        [OperationContractAttribute()]
        SvJudgePcMorModeReqDataRes SvJudgePcMorModeReq();
        /// <summary>
        /// Like SvJudgeImaegReq, this call holds the calling thread until the response arrives or
        /// the call times out.
        /// </summary>
        [OperationContractAttribute()]
        SvDistortionCorrectionReqDataRes  SvDistortionCorrectionReq(SvDistortionCorrectionReqData data);
        /// <summary>
        /// Although named as a request, this is one-way and returns nothing, as are SvCamPresetReq
        /// and SvCamDateTimeReq. In contrast, the other Req operations return a value.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamTextReq(SvCamTextReqData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamDateTimeReq(SvCamDateTimeReqData data);
        /// <summary>
        /// Returns a bare int. Because the call is request/reply, a broken channel or stalled
        /// service surfaces on this call as a timeout or communication exception.
        /// </summary>
        [OperationContractAttribute()]
        int SvLifeCheckReq();
        //--------------------Notification--------------------
        [OperationContractAttribute(IsOneWay = true)]
        void SvGetStatusNty(SvGetStatusReqData data);
        /// <summary>
        /// The payload type carries a Req suffix although the operation is a one-way notification.
        /// Renaming the class would change its default data contract name on the wire.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvAudioStopNty(SvAudioStopNtyData.AudioStatus status);
        /// <summary>
        /// Carries a WcfDataClass payload with no separate type argument, so any distinction
        /// between kinds of message has to travel inside the object.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void Notify(WcfDataClass data);
        /// <summary>
        /// Parameterless, so the message body is empty and only the operation's action identifies
        /// it.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCloseNty();
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaClearSearchNty(SvAreaClearSearchNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvLiveAlarmExecNty(SvLiveAlarmExecNtyData data);
        //------------------------------
        [OperationContractAttribute(IsOneWay = true)]
        void SvLiveStartNty(SvLiveStartNtyData.LiveType type, SvLiveStartNtyData data);

        [OperationContractAttribute(IsOneWay = true)]
        void SvImageInfoNty(SvImageInfoNtyData data);
        /// <summary>
        /// Like the camera notifications that follow, this pairs an enum nested in its data class
        /// with an instance of that class. Enums serialize by member name, so an undefined enum
        /// value fails serialization on the calling side.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamZoomNty(SvCamZoomNtyData.ZoomType type, SvCamZoomNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamFocusNty(SvCamFocusNtyData.FocusType type, SvCamFocusNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamAutoMoveNty(SvCamAutoMoveNtyData.MoveType type, SvCamAutoMoveNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamLumiNty(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamAuxNty(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data);
        /// <summary>
        /// Takes the text as a bare string, unlike SvCamTextReq, which wraps it in
        /// SvCamTextReqData. A null string is sent as a nil element rather than rejected.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamTextNty(string data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSearchPlayNty(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvPlayTimeNty(SvPlayTimeNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvPlayMultiNty(SvPlayMultiNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvStopAreaNty(SvStopAreaNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvDirectFirstPlayNty(SvDirectFirstPlayNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaSelectNty(SvAreaSelectNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamAutoBackForcusNty(SvCamAutoBackForcusNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamCompensationNty(SvCamCompensationNtyData.CompensationType type,SvCamCompensationNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvPlayContinueNty(SvPlayContinueNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType type, SvCamPrivacyModeNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvEdgeRecordingNty(SvEdgeRecordingNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvEdgeRecordingCtlNty(SvEdgeRecordingCtlNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvVisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data);
        /// <summary>
        /// Sends only the SendType enum, with no data object.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvImageSendNty(SvImageSendNtyData.SendType type);
        //------------------------------
        [OperationContractAttribute(IsOneWay = true)]
        void SvExtractionAudioNty(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvPresetLinkageNty(SvPresetLinkageNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvChangeSelectAreaNty(SvChangeSelectAreaNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvClearFisheyeDecNty(SvClearFisheyeDecNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCroppingNty(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSelectCamIdNty(SvSelectCamIdNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvMorPcNty(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvWiperNty(SvWiperNtyData.Type type, SvWiperNtyData data);
        /// <summary>
        /// Has no parameters, so repeated calls carry identical message bodies.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaChangeNty();
        //------------------
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaImageNty(bool val);
        //------------------------------
        [OperationContractAttribute(IsOneWay = true)]
        void SvGroupChangeNty(SvGroupChangeNtyData data);
        /// <summary>
        /// The data object comes first and the enum second, the reverse of the other typed
        /// notifications, so callers must follow the declared order.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvSequenceNty(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type);
        [OperationContractAttribute(IsOneWay = true)]
        void SvMoniCheckNty(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamDateChangeNty(SvCamDateChangeNtyData data);
        /// <summary>
        /// SvFullScreenNty, SvCamLayoutNty, SvAlarmAutoRetNty, SvStopAllAreaNty and
        /// SvAlarmLinkageNty each pass a bare int. The contract itself puts no range on that value.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvFullScreenNty(int val);
        [OperationContractAttribute(IsOneWay = true)]
        void SvVideoOffNty(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvCamLayoutNty(int val);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAlarmAutoRetNty(int val);
        [OperationContractAttribute(IsOneWay = true)]
        void SvStillPictureNty(SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvVideoClearNty(SvVideoClearNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaRefleshNty(bool visible);
        [OperationContractAttribute(IsOneWay = true)]
        void SvHddCommandNty(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvVolumeNty(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvFlgDownloadNty(SvFlgDownloadNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvResetSelNty(SvResetSelNtyData.ResetType type, SvResetSelNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSdBackupNty(SvSdBackupNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSoundNty(SvSoundNtyData.SoundType type, SvSoundNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvDelAndRestartNty(SvDelAndRestartNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvRestartNogoodNty(SvRestartNogoodNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvMoniRestartNty(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvStopAllAreaNty(int val);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAlarmLinkageNty(int val);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAvmdCheckNty(SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvFaceflameCheckNty(SvFaceflameCheckNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvEvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType type,SvEvmodeCheckNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvRestartAllAreaNty(SvRestartAllAreaNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvForcusCamExistNty(SvForcusCamExistNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvHealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvEquipExclusionClearNty();
        [OperationContractAttribute(IsOneWay = true)]
        void SvImageAreaClearNty();
        [OperationContractAttribute(IsOneWay = true)]
        void SvSequenceStateNty(SvSequenceStateNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvFisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType type,SvFisheyeCtlNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvASR500PantiltCloseNty();
        [OperationContractAttribute(IsOneWay = true)]
        void SvAreaClearNty(SvAreaClearNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType type);
        [OperationContractAttribute(IsOneWay = true)]
        void SvAlarmFrameNty(SvAlarmFrameNtyData data);
        [OperationContractAttribute(IsOneWay = true)]
        void SvClearFrameNty(SvClearFrameNtyData data);
        /// <summary>
        /// The screen mode is a plain int rather than a nested enum, so the contract accepts any
        /// integer.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetSeqModeNty(int screenMode);
        [OperationContractAttribute(IsOneWay = true)]
        void SvChangeRaiseNumberOfAreaNty(SvChangeRaiseNumberOfAreaData data);
        /// <summary>
        /// 強調表示通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContractAttribute(IsOneWay = true)]
        void SvGetEnhancementNty(SvGetEnhancementNtyData data);
        /// <summary>
        /// The scale travels as a double, and the contract does not constrain it, so zero, negative
        /// or NaN values reach the service as sent.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetDisplayScaleNty(double scale);
        /// <summary>
        /// Group and sequence IDs here are plain ints, and nothing in the contract checks that they
        /// exist.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetStartGroupNty(int groupId);
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetStartSequenceNty(int sequenceId);
        /// <summary>
        /// The key data travels inside the message like any other payload, so its protection in
        /// transit depends on the binding's security mode. Being one-way, the call tells the caller
        /// nothing about whether the key was accepted.
        /// </summary>
        [OperationContractAttribute(IsOneWay = true)]
        void SvSetCipherKeyNty(SvSetCipherKeyNtyData cipherKeyData);

    }
}
