namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server {

    using System.Collections.Generic;
    using System.ServiceModel;
    using Data;

    using IClient = Client.IClient;

    /// <summary>
    /// [ServerImpl] Server implementation class
    /// </summary>
    public class ServerImpl : IServer {
        /// <summary>
        /// One list is shared by every ServerImpl instance, because it is static, so a client
        /// registered through any session stays visible to the host application through Clients.
        /// Entries are only ever added here, never removed.
        /// </summary>
        private static List<Client.IClient>         _clients    = new List<IClient>();
        /// <summary>
        /// Exposes the live list itself rather than a copy, so callers that enumerate it see
        /// entries that Initialize adds later, and any change they make affects the registry
        /// directly.
        /// </summary>
        public static List<Client.IClient> Clients {
            get { return _clients; }
        }

        /// <summary>
        /// 初期化通知.
        /// </summary>
        public void Initialize() {
            // OperationContext.Current is only set while a WCF operation is running, so Initialize
            // works only as a service call from a connected client, not as a direct call from host
            // code. The channel it returns is the client's duplex callback proxy.
            var NotifyClient = OperationContext.Current.GetCallbackChannel<IClient>();
            // The Contains check keeps a client that calls Initialize more than once from being
            // added twice, so each callback is sent to it only once. It relies on the proxy's
            // equality, so the same session calling again is matched to its existing entry.
            // The list itself is the lock, so host code can lock Clients while it enumerates.
            lock (_clients) {
                if (!_clients.Contains(NotifyClient)) _clients.Add(NotifyClient);
            }
        }

        /// <summary>
        /// SV Voice/RTP+:カメラプリセット要求
        /// </summary>
        public static event SvCamPresetReqData.DelegateSvCamPresetReqEvent SvCamPresetReqEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラプリセット要求
        /// </summary>
        public void SvCamPresetReq(SvCamPresetReqData.PresetType type, SvCamPresetReqData data) {
            // Every forwarding method in this class calls its static event directly. A C# event
            // with no subscribers is null, so the host application must attach a handler to each
            // event before clients can call the matching operation. Otherwise the call throws a
            // NullReferenceException, and WCF returns that to the client as a fault.
            SvCamPresetReqEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:判定画像要求
        /// </summary>
        public static event SvJudgeImaegReqData.DelegateSvJudgeImaegReqEvent SvJudgeImaegReqEvent;

        /// <summary>
        /// SV Voice/RTP+:判定画像要求
        /// </summary>
        public SvJudgeImaegReqDataRes SvJudgeImaegReq(SvJudgeImaegReqData data) {
            // When a request returns a value, it comes from the host handler. If several handlers
            // are attached to the same event, the multicast delegate returns only the last
            // handler's result; the others run, but their results are dropped.
            return SvJudgeImaegReqEvent(data);
        }

        /// <summary>
        /// SV Voice/RTP+:画像監視,録画設定状態要求
        /// </summary>
        public static event SvJudgePcMorModeReqData.DelegateSvJudgePcMorModeReqEvent SvJudgePcMorModeReqEvent;

        /// <summary>
        /// SV Voice/RTP+:画像監視,録画設定状態要求
        /// </summary>
        public SvJudgePcMorModeReqDataRes SvJudgePcMorModeReq() {
            // This request takes no input, so the reply depends only on the state the host handler
            // reads. The reply is whatever the last attached handler returns.
            return SvJudgePcMorModeReqEvent();
        }

        /// <summary>
        /// SV Voice/RTP+:円側歪み変換補正要求
        /// </summary>
        public static event SvDistortionCorrectionReqData.DelegateSvDistortionCorrectionReqEvent SvDistortionCorrectionReqEvent;

        /// <summary>
        /// SV Voice/RTP+:円側歪み変換補正要求
        /// </summary>
        public SvDistortionCorrectionReqDataRes SvDistortionCorrectionReq(SvDistortionCorrectionReqData data) {
            // The result object the handler builds is serialized and sent back to the caller
            // unchanged. Any null or default fields in it reach the client as they are.
            return SvDistortionCorrectionReqEvent(data);
        }

        /// <summary>
        /// CI Voice/RTP+:カメラタイトル呼出し要求
        /// </summary>
        public static event SvCamTextReqData.DelegateSvCamTextReqEvent SvCamTextReqEvent;

        /// <summary>
        /// CI Voice/RTP+:カメラタイトル呼出し要求
        /// </summary>
        public void SvCamTextReq(SvCamTextReqData data) {
            // This call returns nothing, so the client is told only that the call was delivered,
            // not what the handler did with it. An exception from the handler still reaches the
            // client as a fault.
            SvCamTextReqEvent(data);
            return;
        }

        /// <summary>
        /// CI Voice/RTP+:カメラ日時タイトル呼出し要求
        /// </summary>
        public static event SvCamDateTimeReqData.DelegateSvCamDateTimeReqEvent SvCamDateTimeReqEvent;

        /// <summary>
        /// CI Voice/RTP+:カメラ日時タイトル呼出し要求
        /// </summary>
        public void SvCamDateTimeReq(SvCamDateTimeReqData data) {
            // Date-time title requests are passed on in the same way as title text requests, with
            // no check of the data before the handler receives it.
            SvCamDateTimeReqEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:プレイバックタイム要求
        /// </summary>
        public static event SvPlaytimeReqData.DelegateSvPlaytimeReqEvent SvPlaytimeReqEvent;

        /// <summary>
        /// SV Voice/RTP+:プレイバックタイム要求
        /// </summary>
        public SvPlaytimeReqDataRes SvPlaytimeReq() {
            // The playback time is produced entirely by the host handler. This layer adds no
            // caching or defaults, so every call reaches the handler.
            return SvPlaytimeReqEvent();
        }

        /// <summary>
        /// SV Voice/RTP+:通信・電源生存確認
        /// </summary>
        public static event SvLifeCheckReqData.DelegateSvLifeCheckReqEvent SvLifeCheckReqEvent;

        /// <summary>
        /// SV Voice/RTP+:通信・電源生存確認
        /// </summary>
        public int SvLifeCheckReq() {
            // The int that the life-check handler returns is passed straight to the caller. Its
            // meaning is set by the handler and the client, not here.
            return SvLifeCheckReqEvent();
        }

        /// <summary>
        /// SV Voice/RTP+:状態遷移要求
        /// </summary>
        public static event SvGetStatusReqData.DelegateSvGetStatusNtyEvent SvGetStatusNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:状態遷移要求
        /// </summary>
        public void SvGetStatusNty(SvGetStatusReqData data) {
            // Status notifications run on the WCF dispatch thread that received them. A handler
            // that touches UI state has to marshal the work itself.
            SvGetStatusNtyEvent(data);
            return;
        }

        /// <summary>
        /// 通知イベント
        /// </summary>
        public static event WcfDataClass.DelegateNotifyEvent NotifyEvent;

        public void Notify(WcfDataClass data) {
            // NotifyEvent is the general notification path. WcfDataClass reaches the handler
            // exactly as it was deserialized.
            NotifyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:エリア画像情報通知
        /// </summary>
        public static event WcfDataClass.DelegateSvAreaImageNtyEvent SvAreaImageNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:エリア画像情報通知
        /// </summary>
        public void SvAreaImageNty(bool val) {
            // The bool is passed on without interpretation, and the handler decides what true and
            // false mean.
            SvAreaImageNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:全エリア停止通知
        /// </summary>
        public static event WcfDataClass.DelegateSvStopAllAreaNtyEvent SvStopAllAreaNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:全エリア停止通知
        /// </summary>
        public void SvStopAllAreaNty(int val) {
            // The int value is passed on unchecked, so any range rule belongs to the handler.
            SvStopAllAreaNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ライブ開始通知
        /// </summary>
        public static event SvLiveStartNtyData.DelegateSvLiveStartNtyEvent SvLiveStartNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ライブ開始通知
        /// </summary>
        public void SvLiveStartNty(SvLiveStartNtyData.LiveType type, SvLiveStartNtyData data) {
            // The type argument comes before data, and the handler receives them in that same
            // order.
            SvLiveStartNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:画像情報通知
        /// </summary>
        public static event SvImageInfoNtyData.DelegateSvImageInfoNtyEvent SvImageInfoNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:画像情報通知
        /// </summary>
        public void SvImageInfoNty(SvImageInfoNtyData data) {
            SvImageInfoNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラズーム制御通知
        /// </summary>
        public static event SvCamZoomNtyData.DelegateSvCamZoomNtyEvent SvCamZoomNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラズーム制御通知
        /// </summary>
        public void SvCamZoomNty(SvCamZoomNtyData.ZoomType type, SvCamZoomNtyData data) {
            // Zoom, focus, auto-move, luminance, aux and pan/tilt notifications each pass a type
            // selector together with the data. The handler picks the action from the type.
            SvCamZoomNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラフォーカス制御通知
        /// </summary>
        public static event SvCamFocusNtyData.DelegateSvCamFocusNtyEvent SvCamFocusNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラフォーカス制御通知
        /// </summary>
        public void SvCamFocusNty(SvCamFocusNtyData.FocusType type, SvCamFocusNtyData data) {
            // The focus type and data are forwarded in the order they were received.
            SvCamFocusNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ自動制御通知
        /// </summary>
        public static event SvCamAutoMoveNtyData.DelegateSvCamAutoMoveNtyEvent SvCamAutoMoveNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ自動制御通知
        /// </summary>
        public void SvCamAutoMoveNty(SvCamAutoMoveNtyData.MoveType type, SvCamAutoMoveNtyData data) {
            // The auto-move type and data are forwarded in the order they were received.
            SvCamAutoMoveNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ輝度制御通知
        /// </summary>
        public static event SvCamLumiNtyData.DelegateSvCamLumiNtyEvent SvCamLumiNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ輝度制御通知
        /// </summary>
        public void SvCamLumiNty(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data) {
            // The luminance type and data are forwarded in the order they were received.
            SvCamLumiNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ補助機能制御通知
        /// </summary>
        public static event SvCamAuxNtyData.DelegateSvCamAuxNtyEvent SvCamAuxNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ補助機能制御通知
        /// </summary>
        public void SvCamAuxNty(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data) {
            // The aux type and data are forwarded in the order they were received.
            SvCamAuxNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラパン/チルト制御通知
        /// </summary>
        public static event SvCamPantiltNtyData.DelegateSvCamPantiltNtyEvent SvCamPantiltNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラパン/チルト制御通知
        /// </summary>
        public void SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data) {
            // The pan/tilt type and data are forwarded in the order they were received.
            SvCamPantiltNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラタイトル呼出し要求
        /// </summary>
        public static event WcfDataClass.DelegateSvCamTextNtyEvent SvCamTextNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラタイトル呼出し要求
        /// </summary>
        public void SvCamTextNty(string data) {
            // The string may be null or empty. It reaches the handler as received, with no check
            // here.
            SvCamTextNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:再生起動通知
        /// </summary>
        public static event SvSearchPlayNtyData.DelegateSvSearchPlayNtyEvent SvSearchPlayNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:再生起動通知
        /// </summary>
        public void SvSearchPlayNty(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data) {
            // The search-play type and data are forwarded in the order they were received.
            SvSearchPlayNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:再生時間指定通知
        /// </summary>
        public static event SvPlayTimeNtyData.DelegateSvPlayTimeNtyEvent SvPlayTimeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:再生時間指定通知
        /// </summary>
        public void SvPlayTimeNty(SvPlayTimeNtyData data) {
            SvPlayTimeNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:プレイバック呼出し
        /// </summary>
        public static event SvPlayMultiNtyData.DelegateSvPlayMultiNtyEvent SvPlayMultiNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:プレイバック呼出し
        /// </summary>
        public void SvPlayMultiNty(SvPlayMultiNtyData data) {
            SvPlayMultiNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:エリア停止通知
        /// </summary>
        public static event SvStopAreaNtyData.DelegateSvStopAreaNtyEvent SvStopAreaNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:エリア停止通知
        /// </summary>
        public void SvStopAreaNty(SvStopAreaNtyData data) {
            SvStopAreaNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:コントローラ制御パン/チルト通知
        /// </summary>
        public static event SvCtrlerPantiltNtyData.DelegateSvCtrlerPantiltNtyEvent SvCtrlerPantiltNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:コントローラ制御パン/チルト通知
        /// </summary>
        public void SvCtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data) {
            // The controller pan/tilt type and data are forwarded in the order they were received.
            SvCtrlerPantiltNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:イメチェン最初再生要求
        /// </summary>
        public static event SvDirectFirstPlayNtyData.DelegateSvDirectFirstPlayNtyEvent SvDirectFirstPlayNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:イメチェン最初再生要求
        /// </summary>
        public void SvDirectFirstPlayNty(SvDirectFirstPlayNtyData data) {
            SvDirectFirstPlayNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ逆光補正制御通知
        /// </summary>
        public static event SvCamCompensationNtyData.DelegateSvCamCompensationNtyEvent SvCamCompensationNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ逆光補正制御通知
        /// </summary>
        public void SvCamCompensationNty(SvCamCompensationNtyData.CompensationType type, SvCamCompensationNtyData data) {
            // The compensation type and data are forwarded in the order they were received.
            SvCamCompensationNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラスーパーダイナミック制御通知
        /// </summary>
        public static event SvCamSuperdynamicNtyData.DelegateSvCamSuperdynamicNtyEvent SvCamSuperdynamicNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラスーパーダイナミック制御通知
        /// </summary>
        public void SvCamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data) {
            // The superdynamic type and data are forwarded in the order they were received.
            SvCamSuperdynamicNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:AF自動バックフォーカス制御通知
        /// </summary>
        public static event SvCamAutoBackForcusNtyData.DelegateSvCamAutoBackForcusNtyEvent SvCamAutoBackForcusNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:AF自動バックフォーカス制御通知
        /// </summary>
        public void SvCamAutoBackForcusNty(SvCamAutoBackForcusNtyData data) {
            SvCamAutoBackForcusNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:独立エリアクリック通知
        /// </summary>
        public static event SvAreaSelectNtyData.DelegateSvAreaSelectNtyEvent SvAreaSelectNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:独立エリアクリック通知
        /// </summary>
        public void SvAreaSelectNty(SvAreaSelectNtyData data) {
            SvAreaSelectNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:プライバシーマスク制御通知
        /// </summary>
        public static event SvCamPrivacyModeNtyData.DelegateSvCamPrivacyModeNtyEvent SvCamPrivacyModeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:プライバシーマスク制御通知
        /// </summary>
        public void SvCamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType type, SvCamPrivacyModeNtyData data) {
            // The privacy-mode type and data are forwarded in the order they were received.
            SvCamPrivacyModeNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:Playback連続再生起動通知
        /// </summary>
        public static event SvPlayContinueNtyData.DelegateSvPlayContinueNtyEvent SvPlayContinueNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:Playback連続再生起動通知
        /// </summary>
        public void SvPlayContinueNty(SvPlayContinueNtyData data) {
            SvPlayContinueNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:HDD再生/停止指示
        /// </summary>
        public static event SvEdgeRecordingNtyData.DelegateSvEdgeRecordingNtyEvent SvEdgeRecordingNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:HDD再生/停止指示
        /// </summary>
        public void SvEdgeRecordingNty(SvEdgeRecordingNtyData data) {
            SvEdgeRecordingNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:HDD高速送り/戻し指示
        /// </summary>
        public static event SvEdgeRecordingCtlNtyData.DelegateSvEdgeRecordingCtlNtyEvent SvEdgeRecordingCtlNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:HDD高速送り/戻し指示
        /// </summary>
        public void SvEdgeRecordingCtlNty(SvEdgeRecordingCtlNtyData data) {
            SvEdgeRecordingCtlNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:SD画像再生/停止制御通知
        /// </summary>
        public static event SvSdRecordingCtlNtyData.DelegateSvSdRecordingCtlNtyEvent SvSdRecordingCtlNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:SD画像再生/停止制御通知
        /// </summary>
        public void SvSdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data) {
            // The SD recording type and data are forwarded in the order they were received.
            SvSdRecordingCtlNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ビジュアルエンハンス制御通知
        /// </summary>
        public static event SvVisibleEnhancementNtyData.DelegateSvVisibleEnhancementNtyEvent SvVisibleEnhancementNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ビジュアルエンハンス制御通知
        /// </summary>
        public void SvVisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data) {
            // The enhancement type and data are forwarded in the order they were received.
            SvVisibleEnhancementNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:キャプチャ指定
        /// </summary>
        public static event SvImageSendNtyData.DelegateSvImageSendNtyEvent SvImageSendNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:キャプチャ指定
        /// </summary>
        public void SvImageSendNty(SvImageSendNtyData.SendType type) {
            // Only the send type is passed; there is no data payload.
            SvImageSendNtyEvent(type);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:音声抽出制御通知
        /// </summary>
        public static event SvExtractionAudioNtyData.DelegateSvExtractionAudioNtyEvent SvExtractionAudioNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:音声抽出制御通知
        /// </summary>
        public void SvExtractionAudioNty(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data) {
            // The audio type and data are forwarded in the order they were received.
            SvExtractionAudioNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:プリセット連動通知
        /// </summary>
        public static event SvPresetLinkageNtyData.DelegateSvPresetLinkageNtyEvent SvPresetLinkageNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:プリセット連動通知
        /// </summary>
        public void SvPresetLinkageNty(SvPresetLinkageNtyData data) {
            SvPresetLinkageNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:枠設定値変更通知
        /// </summary>
        public static event SvChangeSelectAreaNtyData.DelegateSvChangeSelectAreaNtyEvent SvChangeSelectAreaNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:枠設定値変更通知
        /// </summary>
        public void SvChangeSelectAreaNty(SvChangeSelectAreaNtyData data) {
            SvChangeSelectAreaNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:画像トリミング切出し要求
        /// </summary>
        public static event SvCroppingNtyData.DelegateSvCroppingNtyEvent SvCroppingNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:画像トリミング切出し要求
        /// </summary>
        public void SvCroppingNty(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data) {
            // The cropping area type and data are forwarded in the order they were received.
            SvCroppingNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:枠選択通知
        /// </summary>
        public static event SvSelectCamIdNtyData.DelegateSvSelectCamIdNtyEvent SvSelectCamIdNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:枠選択通知
        /// </summary>
        public void SvSelectCamIdNty(SvSelectCamIdNtyData data) {
            SvSelectCamIdNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:監視/録画切替通知
        /// </summary>
        public static event SvMorPcNtyData.DelegateSvMorPcNtyEvent SvMorPcNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:監視/録画切替通知
        /// </summary>
        public void SvMorPcNty(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data) {
            // The monitor/record type and data are forwarded in the order they were received.
            SvMorPcNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// CI Voice/RTP+:面積変更通知
        /// </summary>
        public static event SvAreaChangeNtyData.DelegateSvAreaChangeNtyEvent SvAreaChangeNtyEvent;

        /// <summary>
        /// CI Voice/RTP+:面積変更通知
        /// </summary>
        public void SvAreaChangeNty() {
            // This notification carries no arguments; the handler is only signalled.
            SvAreaChangeNtyEvent();
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:日時タイトル設定通知
        /// </summary>
        public static event SvCamDateChangeNtyData.DelegateSvCamDateChangeNtyEvent SvCamDateChangeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:日時タイトル設定通知
        /// </summary>
        public void SvCamDateChangeNty(SvCamDateChangeNtyData data) {
            SvCamDateChangeNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:エリア指定解除通知
        /// </summary>
        public static event SvAreaClearNtyData.DelegateSvAreaClearNtyEvent SvAreaClearNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:エリア指定解除通知
        /// </summary>
        public void SvAreaClearNty(SvAreaClearNtyData data) {
            SvAreaClearNtyEvent(data);
            return;
        }

        /// <summary>
        /// CI Voice/RTP+:ASR-500パンチルト終了通知
        /// </summary>
        public static event SvASR500PantiltCloseNtyData.DelegateSvASR500PantiltCloseNtyEvent SvASR500PantiltCloseNtyEvent;

        /// <summary>
        /// CI Voice/RTP+:ASR-500パンチルト終了通知
        /// </summary>
        public void SvASR500PantiltCloseNty() {
            // This notification carries no arguments; the handler is only signalled.
            SvASR500PantiltCloseNtyEvent();
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:プレイバック要求
        /// </summary>
        public static event SvPlayStatusReqData.DelegateSvPlayStatusReqEvent SvPlayStatusReqEvent;

        /// <summary>
        /// SV Voice/RTP+:プレイバック要求
        /// </summary>
        public SvPlayStatusReqDataRes SvPlayStatusReq() {
            // The playback status is produced by the last attached handler.
            return SvPlayStatusReqEvent();
        }

        /// <summary>
        /// SV Voice/RTP+:全天球歪み変換制御通知
        /// </summary>
        public static event SvFisheyeCtlNtyData.DelegateSvFisheyeCtlNtyEvent SvFisheyeCtlNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:全天球歪み変換制御通知
        /// </summary>
        public void SvFisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType type, SvFisheyeCtlNtyData data) {
            // The fisheye control type and data are forwarded in the order they were received.
            SvFisheyeCtlNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:画像クリア通知
        /// </summary>
        public static event SvImageAreaClearNtyData.DelegateSvImageAreaClearNtyEvent SvImageAreaClearNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:画像クリア通知
        /// </summary>
        public void SvImageAreaClearNty() {
            // This notification carries no arguments; the handler is only signalled.
            SvImageAreaClearNtyEvent();
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:排他エリア指定解除通知
        /// </summary>
        public static event SvEquipExclusionClearNtyData.DelegateSvEquipExclusionClearNtyEvent SvEquipExclusionClearNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:排他エリア指定解除通知
        /// </summary>
        public void SvEquipExclusionClearNty() {
            // This notification carries no arguments; the handler is only signalled.
            SvEquipExclusionClearNtyEvent();
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ヘルスチェック設定通知
        /// </summary>
        public static event SvHealthCheckNtyData.DelegateSvHealthCheckNtyEvent SvHealthCheckNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ヘルスチェック設定通知
        /// </summary>
        public void SvHealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data) {
            // The health-check type and data are forwarded in the order they were received.
            SvHealthCheckNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:HDDの情報通知（動画情報）
        /// </summary>
        public static event SvHddCommandNtyData.DelegateSvHddCommandNtyEvent SvHddCommandNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:HDDの情報通知（動画情報）
        /// </summary>
        public void SvHddCommandNty(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data) {
            // The command type and data are forwarded in the order they were received.
            SvHddCommandNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:音量制御通知
        /// </summary>
        public static event SvVolumeNtyData.DelegateSvVolumeNtyEvent SvVolumeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:音量制御通知
        /// </summary>
        public void SvVolumeNty(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data) {
            // The volume type and data are forwarded in the order they were received.
            SvVolumeNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:フラッシュメモリダウンロード通知
        /// </summary>
        public static event SvFlgDownloadNtyData.DelegateSvFlgDownloadNtyEvent SvFlgDownloadNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:フラッシュメモリダウンロード通知
        /// </summary>
        public void SvFlgDownloadNty(SvFlgDownloadNtyData data) {
            SvFlgDownloadNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:リセット動作設定通知
        /// </summary>
        public static event SvResetSelNtyData.DelegateSvResetSelNtyEvent SvResetSelNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:リセット動作設定通知
        /// </summary>
        public void SvResetSelNty(SvResetSelNtyData.ResetType type, SvResetSelNtyData data) {
            // The reset type and data are forwarded in the order they were received.
            SvResetSelNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:SDバックアップ通知
        /// </summary>
        public static event SvSdBackupNtyData.DelegateSvSdBackupNtyEvent SvSdBackupNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:SDバックアップ通知
        /// </summary>
        public void SvSdBackupNty(SvSdBackupNtyData data) {
            SvSdBackupNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:音声通知
        /// </summary>
        public static event SvSoundNtyData.DelegateSvSoundNtyEvent SvSoundNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:音声通知
        /// </summary>
        public void SvSoundNty(SvSoundNtyData.SoundType type, SvSoundNtyData data) {
            // The sound type and data are forwarded in the order they were received.
            SvSoundNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ハードリセット通知
        /// </summary>
        public static event SvDelAndRestartNtyData.DelegateSvDelAndRestartNtyEvent SvDelAndRestartNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ハードリセット通知
        /// </summary>
        public void SvDelAndRestartNty(SvDelAndRestartNtyData data) {
            SvDelAndRestartNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:リスタート応答
        /// </summary>
        public static event SvRestartNogoodNtyData.DelegateSvRestartNogoodNtyEvent SvRestartNogoodNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:リスタート応答
        /// </summary>
        public void SvRestartNogoodNty(SvRestartNogoodNtyData data) {
            SvRestartNogoodNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:静止画指定通知
        /// </summary>
        public static event SvStillPictureNtyData.DelegateSvStillPictureNtyEvent SvStillPictureNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:静止画指定通知
        /// </summary>
        public void SvStillPictureNty(SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data) {
            // The picture type and data are forwarded in the order they were received.
            SvStillPictureNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:選択カメラ有無通知要求
        /// </summary>
        public static event SvForcusCamExistNtyData.DelegateSvForcusCamExistNtyEvent SvForcusCamExistNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:選択カメラ有無通知要求
        /// </summary>
        public void SvForcusCamExistNty(SvForcusCamExistNtyData data) {
            SvForcusCamExistNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:枠画像クリア通知
        /// </summary>
        public static event SvVideoClearNtyData.DelegateSvVideoClearNtyEvent SvVideoClearNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:枠画像クリア通知
        /// </summary>
        public void SvVideoClearNty(SvVideoClearNtyData data) {
            SvVideoClearNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:エリア画像更新通知
        /// </summary>
        public static event SvAreaRefleshNtyData.DelegateSvAreaRefleshNtyEvent SvAreaRefleshNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:エリア画像更新通知
        /// </summary>
        public void SvAreaRefleshNty(bool visible) {
            // The visible flag is passed on as received.
            SvAreaRefleshNtyEvent(visible);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:AVMD確認通知
        /// </summary>
        public static event SvAvmdCheckNtyData.DelegateSvAvmdCheckNtyEvent SvAvmdCheckNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:AVMD確認通知
        /// </summary>
        public void SvAvmdCheckNty(SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data) {
            // The AVMD type and data are forwarded in the order they were received.
            SvAvmdCheckNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:FaceFlame確認通知
        /// </summary>
        public static event SvFaceflameCheckNtyData.DelegateSvFaceflameCheckNtyEvent SvFaceflameCheckNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:FaceFlame確認通知
        /// </summary>
        public void SvFaceflameCheckNty(SvFaceflameCheckNtyData data) {
            SvFaceflameCheckNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:EV確認通知
        /// </summary>
        public static event SvEvmodeCheckNtyData.DelegateSvEvmodeCheckNtyEvent SvEvmodeCheckNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:EV確認通知
        /// </summary>
        public void SvEvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType type, SvEvmodeCheckNtyData data) {
            // The EV mode type and data are forwarded in the order they were received.
            SvEvmodeCheckNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:起動リセット動作設定通知
        /// </summary>
        public static event SvRestartAllAreaNtyData.DelegateSvRestartAllAreaNtyEvent SvRestartAllAreaNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:起動リセット動作設定通知
        /// </summary>
        public void SvRestartAllAreaNty(SvRestartAllAreaNtyData data) {
            SvRestartAllAreaNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:グループ切替指示
        /// </summary>
        public static event SvGroupChangeNtyData.DelegateSvGroupChangeNtyEvent SvGroupChangeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:グループ切替指示
        /// </summary>
        public void SvGroupChangeNty(SvGroupChangeNtyData data) {
            SvGroupChangeNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:シーケンス要求
        /// </summary>
        public static event SvSequenceNtyData.DelegateSvSequenceNtyEvent SvSequenceNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:シーケンス要求
        /// </summary>
        public void SvSequenceNty(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type) {
            // Unlike the other paired calls, this one puts data first and type second, and the
            // handler delegate has the same order. Swapping them here would need a matching change
            // to the delegate.
            SvSequenceNtyEvent(data, type);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:モニター送り制御通知
        /// </summary>
        public static event SvMoniCheckNtyData.DelegateSvMoniCheckNtyEvent SvMoniCheckNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:モニター送り制御通知
        /// </summary>
        public void SvMoniCheckNty(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data) {
            // The monitor check type and data are forwarded in the order they were received.
            SvMoniCheckNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:全画面選択通知
        /// </summary>
        public static event WcfDataClass.DelegateSvFullScreenNtyEvent SvFullScreenNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:全画面選択通知
        /// </summary>
        public void SvFullScreenNty(int val) {
            // The screen number is forwarded unchecked.
            SvFullScreenNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ビデオ送出制御通知
        /// </summary>
        public static event SvVideoOffNtyData.DelegateSvVideoOffNtyEvent SvVideoOffNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ビデオ送出制御通知
        /// </summary>
        public void SvVideoOffNty(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data) {
            // The video-off type and data are forwarded in the order they were received.
            SvVideoOffNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ枠画像表示切替通知
        /// </summary>
        public static event WcfDataClass.DelegateSvCamLayoutNtyEvent SvCamLayoutNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ枠画像表示切替通知
        /// </summary>
        public void SvCamLayoutNty(int val) {
            // The layout value is forwarded unchecked.
            SvCamLayoutNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:Alarm自動復帰通知
        /// </summary>
        public static event WcfDataClass.DelegateSvAlarmAutoRetNtyEvent SvAlarmAutoRetNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:Alarm自動復帰通知
        /// </summary>
        public void SvAlarmAutoRetNty(int val) {
            // The auto-return value is forwarded unchecked.
            SvAlarmAutoRetNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:モニター再起動指示通知
        /// </summary>
        public static event SvMoniRestartNtyData.DelegateSvMoniRestartNtyEvent SvMoniRestartNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:モニター再起動指示通知
        /// </summary>
        public void SvMoniRestartNty(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data) {
            // The restart type and data are forwarded in the order they were received.
            SvMoniRestartNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:Alarm連動通知
        /// </summary>
        public static event WcfDataClass.DelegateSvAlarmLinkageNtyEvent SvAlarmLinkageNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:Alarm連動通知
        /// </summary>
        public void SvAlarmLinkageNty(int val) {
            // The linkage value is forwarded unchecked.
            SvAlarmLinkageNtyEvent(val);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:検索TOP画面エリアクリア通知
        /// </summary>
        public static event SvAreaClearSearchNtyData.DelegateSvAreaClearSearchNtyEvent SvAreaClearSearchNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:検索TOP画面エリアクリア通知
        /// </summary>
        public void SvAreaClearSearchNty(SvAreaClearSearchNtyData data) {
            SvAreaClearSearchNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:閉じる通知
        /// </summary>
        public static event SvCloseNtyData.DelegateSvCloseNtyEvent SvCloseNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:閉じる通知
        /// </summary>
        public void SvCloseNty() {
            // This notification carries no arguments; the handler is only signalled.
            SvCloseNtyEvent();
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ワイパー制御通知
        /// </summary>
        public static event SvWiperNtyData.DelegateSvWiperNtyEvent SvWiperNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ワイパー制御通知
        /// </summary>
        public void SvWiperNty(SvWiperNtyData.Type type, SvWiperNtyData data) {
            // The wiper type and data are forwarded in the order they were received.
            SvWiperNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:全天球歪み変換解除通知
        /// </summary>
        public static event SvClearFisheyeDecNtyData.DelegateSvClearFisheyeDecNtyEvent SvClearFisheyeDecNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:全天球歪み変換解除通知
        /// </summary>
        public void SvClearFisheyeDecNty(SvClearFisheyeDecNtyData data) {
            SvClearFisheyeDecNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:シーケンス実行要求
        /// </summary>
        public static event SvSequenceStateNtyData.DelegateSvSequenceStateNtyEvent SvSequenceStateNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:シーケンス実行要求
        /// </summary>
        public void SvSequenceStateNty(SvSequenceStateNtyData data) {
            SvSequenceStateNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:外部アラーム実行通知
        /// </summary>
        public static event SvLiveAlarmExecNtyData.DelegateSvLiveAlarmExecNtyEvent SvLiveAlarmExecNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:外部アラーム実行通知
        /// </summary>
        public void SvLiveAlarmExecNty(SvLiveAlarmExecNtyData data) {
            SvLiveAlarmExecNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:コンテキストメニュー設定通知
        /// </summary>
        public static event SvSetContextMenuNtyData.DelegateSvSetContextMenuNtyEvent SvSetContextMenuNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:コンテキストメニュー設定通知
        /// </summary>
        public void SvSetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType type) {
            // Only the menu type is passed; there is no data payload.
            SvSetContextMenuNtyEvent(type);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:アラーム枠通知
        /// </summary>
        public static event SvAlarmFrameNtyData.DelegateSvAlarmFrameNtyEvent SvAlarmFrameNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:アラーム枠通知
        /// </summary>
        public void SvAlarmFrameNty(SvAlarmFrameNtyData data) {
            SvAlarmFrameNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:再生枠情報クリア通知
        /// </summary>
        public static event SvClearFrameNtyData.DelegateSvClearFrameNtyEvent SvClearFrameNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:再生枠情報クリア通知
        /// </summary>
        public void SvClearFrameNty(SvClearFrameNtyData data) {
            SvClearFrameNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:シーケンスモード表示設定通知
        /// </summary>
        public static event SvSetSeqModeNtyData.DelegateSvSetSeqModeNtyEvent SvSetSeqModeNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:シーケンスモード表示設定通知
        /// </summary>
        public void SvSetSeqModeNty(int screenMode) {
            // The screen mode is forwarded unchecked.
            SvSetSeqModeNtyEvent(screenMode);
            return;
        }

        /// <summary>
        /// svChangeRaiseNumberOfArea
        /// </summary>
        public static event SvChangeRaiseNumberOfAreaData.DelegateSvChangeRaiseNumberOfAreaEvent SvChangeRaiseNumberOfAreaNtyEvent;

        /// <summary>
        /// svChangeRaiseNumberOfArea
        /// </summary>
        public void SvChangeRaiseNumberOfAreaNty(SvChangeRaiseNumberOfAreaData data) {
            SvChangeRaiseNumberOfAreaNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:ビジュアルエンハンス状態要求
        /// </summary>
        public static event SvGetEnhancementNtyData.DelegateSvGetEnhancementNtyEvent SvGetEnhancementNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:ビジュアルエンハンス状態要求
        /// </summary>
        public void SvGetEnhancementNty(SvGetEnhancementNtyData data) {
            SvGetEnhancementNtyEvent(data);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:カメラ操作の独立エリア判定要求
        /// </summary>
        public static event SvCamCtlJudgeImaegNtyData.DelegateSvCamCtlJudgeImaegNtyEvent SvCamCtlJudgeImaegNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:カメラ操作の独立エリア判定要求
        /// </summary>
        public void SvCamCtlJudgeImaegNty(Client.Data.ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data) {
            // The type parameter comes from the Client.Data namespace, not Server.Data, so changes
            // to that enum affect both this contract and the client side.
            SvCamCtlJudgeImaegNtyEvent(type, data);
            return;
        }

        /// <summary>
        /// CI Voice/RTP+:画面解像度比率
        /// </summary>
        public static event SvSetDisplayScaleNtyData.DelegateSvSetDisplayScaleNtyEvent SvSetDisplayScaleNtyEvent;

        /// <summary>
        /// CI Voice/RTP+:画面解像度比率
        /// </summary>
        public void SvSetDisplayScaleNty(double scale) {
            // The scale is a double passed on as received, so zero, negative or NaN values reach
            // the handler unchanged.
            SvSetDisplayScaleNtyEvent(scale);
            return;
        }

        /// <summary>
        /// 開始グループ設定要求
        /// </summary>
        public static event SvSetStartGroupNtyData.DelegateSvSetStartGroupNtyEvent SvSetStartGroupNtyEvent;

        /// <summary>
        /// 開始グループ設定要求
        /// </summary>
        public void SvSetStartGroupNty(int groupId) {
            // The group id is forwarded unchecked.
            SvSetStartGroupNtyEvent(groupId);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:開始シーケンスモード表示設定通知
        /// </summary>
        public static event SvSetStartSequenceNtyData.DelegateSvSetStartSequenceNtyEvent SvSetStartSequenceNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:開始シーケンスモード表示設定通知
        /// </summary>
        public void SvSetStartSequenceNty(int SequenceId) {
            // The sequence id is forwarded unchecked.
            SvSetStartSequenceNtyEvent(SequenceId);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:音声停止通知
        /// </summary>
        public static event SvAudioStopNtyData.DelegateSvAudioStopNtyEvent SvAudioStopNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:音声停止通知
        /// </summary>
        public void SvAudioStopNty(SvAudioStopNtyData.AudioStatus status) {
            // Only the audio status is passed; there is no data payload.
            SvAudioStopNtyEvent(status);
            return;
        }

        /// <summary>
        /// SV Voice/RTP+:暗号化キー設定通知
        /// </summary>
        public static event SvSetCipherKeyNtyData.DelegateSvSetCipherKeyNtyEvent SvSetCipherKeyNtyEvent;

        /// <summary>
        /// SV Voice/RTP+:暗号化キー設定通知
        /// </summary>
        public void SvSetCipherKeyNty(SvSetCipherKeyNtyData data) {
            // The key data reaches the handler exactly as the client sent it. This layer neither
            // stores nor logs it.
            SvSetCipherKeyNtyEvent(data);
            return;
        }

    }
}
