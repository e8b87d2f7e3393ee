namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声データの出力状態
    /// </summary>
    public enum OutStatus : int
    {
        Off = 0,

        // Audio output states the camera plug-ins set.
        On,
        NotLogon,
        Invalid,
        OtherOn = NotLogon,
        OtherOutput = NotLogon, Initial = Off,
        // 057: "on"/"off" of the camera's audio output, stopped, and refused (another UID outputs).
        Active = On, Inactive = Off, OutStop = Off, Refuse = OtherOn,
        Normal = Initial, Receiving = OtherOn,
        // 042: the camera's "on"/"off", and output by this or another client.
        ON = On, OFF = Off, SoundingOutPut = On, SoundingByOther = OtherOn,
        // 055: output by this UID ("on"), none ("off"), output by another UID.
        MyUID = On, None = Off, OtherMyUID = OtherOn,
        // 016: output linked to another area, and muted: values of their own.
        Linked = 10, Mute = 11,
        // 042's live view: the sending is not possible (022's Invalid at the same place).
        Disable = Invalid,
        // 055: the live view's (as 042's Disable) and the SD playback's (057's Active at the same place).
        Disabled = Invalid, Wait = On,
    }
}
