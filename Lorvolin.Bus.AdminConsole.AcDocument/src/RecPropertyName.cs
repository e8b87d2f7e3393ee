/*
 * Names integer ids that act both as property kinds and as table keys, so a value casts between
 * this enum and int with no translation. The three NetAuEnablePTZM members take their values from
 * PropRecKind, the same entries Resm uses for its spot members, so a cast by value between the two
 * enums lands on the matching member.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// プロパティ種別ID と、録画レート表／カメラ機種表のキー（製品番号×65536＋圧縮方式番号）。
    /// PropRecKind にない NetAuEnablePlaybackMakerrName は仮の番号（元のコードに値がない）。
    /// </summary>
    public enum RecPropertyName
    {
        /// <summary>
        /// Each ReCom group shares one upper part and counts its lower 16 bits from 1 to 7 in the
        /// order NoConnection, OnOff, Res, FIX, MOT, SP, LP.
        /// </summary>
        ReCom5mHwRecRateNoConnection = 14090241,
        ReComHwRecRateNoConnection = 1245185,
        ReCom5mHwRecRateValOnOff = 14090242,
        ReCom5mHwRecRateValRes = 14090243,
        ReCom5mHwRecRateValFIX = 14090244,
        ReCom5mHwRecRateValMOT = 14090245,
        ReCom5mHwRecRateValSP = 14090246,
        ReCom5mHwRecRateValLP = 14090247,
        ReCom4mHwRecRateNoConnection = 14155777,
        ReCom4mHwRecRateValOnOff = 14155778,
        ReCom4mHwRecRateValRes = 14155779,
        ReCom4mHwRecRateValFIX = 14155780,
        ReCom4mHwRecRateValMOT = 14155781,
        ReCom4mHwRecRateValSP = 14155782,
        ReCom4mHwRecRateValLP = 14155783,
        ReCom3mHwRecRateNoConnection = 14221313,
        ReCom3mHwRecRateValOnOff = 14221314,
        ReCom3mHwRecRateValRes = 14221315,
        ReCom3mHwRecRateValFIX = 14221316,
        ReCom3mHwRecRateValMOT = 14221317,
        ReCom3mHwRecRateValSP = 14221318,
        ReCom3mHwRecRateValLP = 14221319,
        NetAuEnablePTZMMonitorSpot = (int)RecProperties.PropRecKind.MONISpotMainMoniSpotNv3,
        NetAuEnablePTZMSpotView = (int)RecProperties.PropRecKind.MONISpotSpotViewNv3,
        NetAuEnablePlaybackMakerrName = 2054,
        NetAuEnablePTZMSpotEvent = (int)RecProperties.PropRecKind.MONISpotSpotEventNv3,
    }
}
