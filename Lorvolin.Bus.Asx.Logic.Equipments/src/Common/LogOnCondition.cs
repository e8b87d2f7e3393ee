namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 録画装置へのログオン条件（ExistingRecorder.RecorderLogOn）。
    /// None (0) logs on whatever the last health check said (maintenance, administration, forced
    /// log-on); every other condition is a log-on of live, playback, search or download and is
    /// refused while the recorder is known to be unreachable. The parts name them differently.
    /// </summary>
    public enum LogOnCondition : int
    {
        /// <summary>ヘルスチェック結果に関わらずログオンする</summary>
        None = 0,
        AdminEquipment = None,
        LocalLan = None,
        ForceLogOn = None,

        /// <summary>通常のログオン（ライブ・再生・検索・ダウンロード・プリセット）</summary>
        Normal = 1,
        WithNormal = Normal,
        NotProcess = Normal,
        NotReleaseButNew = Normal,
        StreamingCondition = Normal,
        Multi = Normal,
        CONDITION_START = Normal,
        FIRST_TIME = Normal,
        Form = Normal,
        PLAY_LOGON = Normal,
        IMAGE_SHARE = Normal,
        Auto_Network_Error_Recovery = Normal,
        CanRetry = Normal,
    }
}
