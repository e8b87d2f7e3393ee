namespace Lorvolin.Bus.Asx.FW.Devices
{
    /// <summary>
    /// ハードウェア障害を記録するときの機器の種類（ネットワークマイクの障害で使う）。
    /// </summary>
    public enum DeviceType : ushort
    {
        /// <summary>種類の指定なし</summary>
        Null = 0,
    }

    /// <summary>
    /// ハードウェア障害の区分（障害ログ・障害イベントの category）。
    /// </summary>
    public enum DeviceMode : ushort
    {
        /// <summary>音声機器（ネットワークマイク）</summary>
        SoundDevice = 1,
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// ASDB の呼び出しの戻り値（0 が成功）。
    /// </summary>
    public enum DBErrorCode : int
    {
        DB_OK = 0,
    }
}
