namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声操作モード
    /// </summary>
    public enum AudioMode : int
    {
        /// <summary>
        /// The numeric values match the decoder Audio mode codes 0 to 4.
        /// </summary>
        Off = 0,
        In = 1,
        Out = 2,
        Inout = 3,
        Interactive = 4,

        // Other spellings used by the device plug-ins (0 none, 1 receive, 2 send, 3 both, 4 interactive), then the multicast modes.
        Exists,
        AudioWebm,
        MULTICAST,
        MULTICAST_G722,
        MULTICAST_LOW,
        MULTICAST_LOW_G722,
        MULTICAST_MIDDLE_G722,
        None = Off,
        Disable = Off,
        OFF = Off,
        Receive = In,
        On = In,
        Send = Out,
        TxOnly = Out,
        InOut = Inout,
        Both = Inout,
        Full = Inout,
        RxTx = Inout,
        RecvDuplex = Interactive,
    }
}
