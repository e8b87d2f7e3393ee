using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client
{
    /// <summary>
    /// The IClient interface for client
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// Request from server to client
        /// </summary>
        /// <param name="data">wcf data class</param>
        /// <returns>wcf data class</returns>
        [OperationContract]
        object Request(Server.Data.WcfDataClass data);

        /// <summary>
        /// Notification from server to client
        /// </summary>
        /// <param name="data">wcf data class</param>
        [OperationContract(IsOneWay = true)]
        void Notify(Server.Data.WcfDataClass data);

        /// <summary>
        /// The download notification
        /// </summary>
        /// <param name="data">download notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClDownloadNty(Data.ClDownloadNtyData data);

        /// <summary>
        /// The network error notification
        /// </summary>
        /// <param name="data">network error notify class</param>
        /// <param name="type">network error type</param>
        [OperationContract(IsOneWay = true)]
        void ClNetworkErrorNty(Data.ClNetworkErrorNtyData data, Data.ClNetworkErrorNtyData.NetworkErrorType type);

        /// <summary>
        /// The hardware error notification
        /// </summary>
        /// <param name="data">hardware error notify class</param>
        /// <param name="type">hardware error type</param>
        [OperationContract(IsOneWay = true)]
        void ClHardwareErrorNty(Data.ClHardwareErrorNtyData data, Data.ClHardwareErrorNtyData.HardwareErrorType type);

        /// <summary>
        /// The SD stream error notification
        /// </summary>
        /// <param name="data">SD stream error notify class</param>
        /// <param name="type">SD stream error type</param>
        [OperationContract(IsOneWay = true)]
        void ClSdStreamErrorNty(Data.ClSdStreamErrorNtyData data, Data.ClSdStreamErrorNtyData.SdStreamErrType type);

        /// <summary>
        /// The area select notification
        /// </summary>
        /// <param name="data">area select notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAreaSelectNty(Data.ClAreaSelectNtyData data);

        /// <summary>
        /// The area clear notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClAreaClearNty();

        /// <summary>
        /// The flg download notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClFlgDownloadNty();

        /// <summary>
        /// The judge continue notification
        /// </summary>
        /// <param name="data">judge continue notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClJudgeContinueNty(Data.ClJudgeContinueNtyData data);

        /// <summary>
        /// The mic state notification
        /// </summary>
        /// <param name="type">mic type</param>
        [OperationContract(IsOneWay = true)]
        void ClMicStateNty(Data.ClMicStateNtyData.MicType type);

        /// <summary>
        /// The sound state notification
        /// </summary>
        /// <param name="type">sound type</param>
        [OperationContract(IsOneWay = true)]
        void ClSoundStateNty(Data.ClSoundStateNtyData.SoundType type);

        /// <summary>
        /// The audio mode notification
        /// </summary>
        /// <param name="data">audio mode notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAudioModeNty(Data.ClAudioModeNtyData data);

        /// <summary>
        /// The volume notification
        /// </summary>
        /// <param name="data">volume notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClVolumeNty(Data.ClVolumeNtyData data);

        /// <summary>
        /// The state notification
        /// </summary>
        /// <param name="type">state type</param>
        /// <param name="data">state notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClStateNty(Data.ClStateNtyData.StateType type, Data.ClStateNtyData data);

        /// <summary>
        /// The popup notification
        /// </summary>
        /// <param name="data">popup notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClPopupNty(Data.ClPopupNtyData data);

        /// <summary>
        /// The force camera exist check notification
        /// </summary>
        /// <param name="data">focus camera exist check notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClForcusCamExistChkNty(Data.ClForcusCamExistChkNtyData data);

        /// <summary>
        /// The Check whether to process in OFF state or not notification
        /// </summary>
        /// <param name="data">form enable set notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClFormEnableSetNty(Data.ClFormEnableSetNtyData data);

        /// <summary>
        /// The face track notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClFaceTrackStartNty();
        
        /// <summary>
        /// The state change player notification
        /// </summary>
        /// <param name="data">state change notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClStateChangeNty(Data.ClStateChangeNtyData data);
        
        /// <summary>
        /// The Cradle password effective time is old notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClMainExitNty();
        
        /// <summary>
        /// The cropping area click notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClCroppingAreaClickNty();
        
        /// <summary>
        /// The Judging whether to be camera cropping mode notification
        /// </summary>
        /// <param name="data">judge cropping mode notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClJudgeCroppingModeNty(Data.ClJudgeCroppingModeNtyData data);
        
        /// <summary>
        /// The pc stored notification
        /// </summary>
        /// <param name="data">pc stored notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClPcMorModeNty(Data.ClPcMorModeNtyData data);
        
        /// <summary>
        /// The Distortion correction notification
        /// </summary>
        /// <param name="data">distortion correction notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClDistortionCorrectionNty(Data.ClDistortionCorrectionNtyData data);
        
        /// <summary>
        /// The mor rect edit prev notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClMorRectEditPrevAreaModeNty();
        
        /// <summary>
        /// The alarm display cam change notification
        /// </summary>
        /// <param name="data">alarm display cam notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmCamDispNty(Data.ClAlarmCamDispNtyData data);
        
        /// <summary>
        /// The alarm number notification
        /// </summary>
        /// <param name="data">auarm display number notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmDispNumberNty(Data.ClAlarmDispNumberNtyData data);
        
        /// <summary>
        /// The alarm state notification
        /// </summary>
        /// <param name="data">alarm display state notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmDispStateNty(Data.ClAlarmDispStateNtyData data);
        
        /// <summary>
        /// The group change notification
        /// </summary>
        /// <param name="data">group change notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClGroupChangeNty(Data.ClGroupChangeNtyData data);
        
        /// <summary>
        /// The seqence notification 
        /// </summary>
        /// <param name="data">sequence notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClSequenceNty(Data.ClSequenceNtyData data, Data.ClSequenceNtyData.SequenceType type);
        
        /// <summary>
        /// The monitor visible notification
        /// </summary>
        /// <param name="data">monitor visible notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClMoniVisibleNty(Data.ClMoniVisibleNtyData data, Data.ClMoniVisibleNtyData.VisibleType type);
        
        /// <summary>
        /// The avmd frame visible notification
        /// </summary>
        /// <param name="data">avmd frame visible notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClAVMDFrameVisibleNty(Data.ClAVMDFrameVisibleNtyData data);
        
        /// <summary>
        /// The alarm reset notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClAlarmResetNty();
        
        /// <summary>
        /// The full screen notification
        /// </summary>
        /// <param name="data">full screen notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClFullScreenNty(Data.ClFullScreenNtyData data);
        
        /// <summary>
        /// The video off notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClVideoOffNty();
        
        /// <summary>
        /// The live close notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClLiveCloseNty();
        
        /// <summary>
        /// The sequence close notification
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClSequenceCloseNty();

        /// <summary>
        /// The change raise number of selecting area notification
        /// </summary>
        /// <param name="resData">change reise number of area data class</param>
        [OperationContract(IsOneWay = true)]
        void ClChangeRaiseNumberOfAreaNty(Data.ClChangeRaiseNumberOfAreaData resData);

        /// <summary>
        /// The camera date and time notification
        /// </summary>
        /// <param name="resData">camera date time notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClSvCamDateTimeNty(Data.ClCamDateTimeNtyData resData);

        /// <summary>
        /// The get enhancement analysis notification
        /// </summary>
        /// <param name="res">the data of enhancement</param>
        [OperationContract(IsOneWay = true)]
        void ClSvGetEnhancementNty(Data.ClGetEnhancementNtyData res);

        /// <summary>
        /// The is activated by camera control judgment notification
        /// </summary>
        /// <param name="type">cam ctlglg type</param>
        /// <param name="res">camera control notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClCamCtlJudgeImaegNty(Data.ClCamCtlJudgeImaegNtyData.MethodType type, Data.ClCamCtlJudgeImaegNtyData res);

        /// <summary>
        /// The Acquire the status notifiction
        /// </summary>
        /// <param name="res">acquire status notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClGetStatusNty(Data.ClGetStatusNtyData res);

        /// <summary>
        /// The preset success notification 
        /// </summary>
        /// <param name="res">preset success notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClPresetSuccessNty(Data.ClPresetSuccessNtyData res);

        /// <summary>
        /// The cam text req notification
        /// </summary>
        /// <param name="res">cam text req notify class</param>
        [OperationContract(IsOneWay = true)]
        void ClCamTextReqEvent(Data.ClCamTextReqNtyData res);
    }
}
