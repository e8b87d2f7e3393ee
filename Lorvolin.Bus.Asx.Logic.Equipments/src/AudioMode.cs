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
        AutoStart, DualMulticastAudio, D3MulticastAudio,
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
        Record = In, Play = Out, Intercom = Inout, Conference = Interactive, IN = In, OUT = Out, INOUT = Inout, INTERACTIVE = Interactive, MulticastAudio = MULTICAST, Notset = Off,
        InOutFull = Interactive, NoAudio = Off, Auto = In, Monitor = Out, Handstanding_ptt = Inout, Handstanding_call = Interactive,
        // Spellings 057 uses: the camera's aEnable values, and its modes by the same numbers as above.
        InAudioOnly = In, OutAudioOnly = Out, InOutAudio = Inout, InOutAudioFull = Interactive,
        Tcp = Out, AutoTrans = In, ResampleTrans = Inout, NoUplink = Interactive, Speaker = Out, Microphone = In, RecvOnly = Interactive,
        // Spellings the 4K2K camera plug-in (021) uses (Simplex: its log-on info before a reply, as the others' None).
        off = Off, input = In, output = Out, input_output = Inout, interactive = Interactive, NoUse = Off, Simplex = Off,
        SendOnly = Out, Trx = Inout, TrxClient = Interactive, InOut_Half = Inout, InOut_Full = Interactive,
        // The channel layouts of an audio stream (021 rewrites them to Stereo or Mono for a streamed delivery).
        In2Stereo = 100, In8Stereo = 101, In16 = 102, Stereo = 103, Mono = 104,
        // Spellings the NT304 plug-in (042) uses; for a multicast delivery it turns a send-only mode into none
        // (Possible -> Impossible) and a two-way mode into receive-only (Playing, PossibilityPlayingOnly -> Possibility).
        NONE = Off, INOUT_FULL = Interactive, Possible = Out, Impossible = Off, Playing = Inout, PossibilityPlayingOnly = Interactive, Possibility = In,
        // Spellings the fish-eye camera plug-in (055) uses: the camera's aEnable values, then its audio deliveries
        // (multicast, HTTP or multicast, HTTP, HTTP only, mixed), each its own value.
        check = In, use = Inout, ListenOnly = In, TalkOnly = Out, TalkAndListen = Inout, FullDuplex = Interactive,
        Multicast = MULTICAST, HttpOrMulticast = 150, Http, HttpOnly, Mix,
        // The LiveMonitorIP viewer's (016) speaker modes: live sound, headset, both; values of their own.
        LiveSound = 200, HeadSet, Dual, Linked,
        // The NT304 live view (042): off, send only, two-way half duplex (as Handstanding_ptt) and full duplex;
        // the full duplex with echo canceller, which no log-on answer gives, is a value of its own.
        AudioOff = Off, AudioSending = Out, MobilePhone = Inout, Bidirectional = Interactive, EchoCanceller = 250,
        // The fish-eye camera's live view (055): no sound, the microphone, half and full duplex (its log-on's check, use,
        // Interactive); the other "no audio", which no log-on gives, is a value of its own. Its SD playback, by 057's
        // names at the same place: send only (Speaker), receive (Microphone), both (Both), receive-only full (RecvOnly).
        No_Sound = Off, No_Audio = 251, Net_MIC = In, OneWay = Inout, Both_SandR = Interactive,
        SendAudio = Out, MultiRecvAudio = In, MultiRecvAndSendAudio = Inout, MultiRecvAndUniSendAudio = Interactive,
    }
}
