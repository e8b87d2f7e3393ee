namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The lineups as the console (017) names them when it compares ConstantManager.Lineup.
    /// </summary>
    public static class Lineup
    {
        public const ConstantManager.LineupValue ASM300 = ConstantManager.LineupValue.ASM300;
    }
}
