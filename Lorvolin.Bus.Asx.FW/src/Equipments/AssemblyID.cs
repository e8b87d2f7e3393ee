/*
 * Keeps the assembly name in one constant for log callers.
 */
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// ログ出力に使うアセンブリ名
    /// </summary>
    internal static class AssemblyID
    {
        public const string AssemblyName = "Lorvolin.Bus.Asx.FW";
    }
}
