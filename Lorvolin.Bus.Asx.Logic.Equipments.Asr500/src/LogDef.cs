namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// ASR500 のログ定義（APLog のログ種別名。ApLog.xml の種別と同じ名前）。
    /// </summary>
    internal static class LogDef
    {
        /// <summary>ログ種別名</summary>
        public const string THIS_NAME = "Asr500";
    }
}
