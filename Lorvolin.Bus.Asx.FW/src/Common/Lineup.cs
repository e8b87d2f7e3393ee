namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The lineups as the console (017) names them when it compares ConstantManager.Lineup.
    /// </summary>
    public static class Lineup
    {
        public const ConstantManager.LineupValue ASM300 = ConstantManager.LineupValue.ASM300;
        // The operation tab's web-client and recorder-bundle lineups, which no licence of this edition gives (never set).
        public const ConstantManager.LineupValue Web300 = (ConstantManager.LineupValue)(-18);
        public const ConstantManager.LineupValue ASMBIZHDR200CJ = (ConstantManager.LineupValue)(-19);
        // The fish-eye camera plug-in (055) at the place 042 compares LINEUP_300 and LINEUP_290: the 300 and 290 series.
        public const ConstantManager.LineupValue Camera = ConstantManager.LineupValue.ASM300, Aska = ConstantManager.LineupValue.ASM30;
        // The setup application's camera setting form (011): the encoder lineup, which no licence of this edition gives.
        public const ConstantManager.LineupValue Encoder = ConstantManager.LineupValue.Encoder;
    }
}
