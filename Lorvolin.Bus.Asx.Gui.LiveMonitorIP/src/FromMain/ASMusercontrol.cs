using System.Diagnostics;
using System.Runtime.CompilerServices;

using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// Log helper of the image-area controls: the log ID (the calling class's name) and the level
    /// their trace lines are written at.
    /// </summary>
    internal static class ASMusercontrol
    {
        /// <summary>Level of the controls' trace lines.</summary>
        public const APLog.LogLevel Level3 = APLog.LogLevel.Level3;

        /// <summary>
        /// Name of the class that calls this method, used as the log ID (as the other files pass
        /// "ImageAreaUC2").
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetClassName2()
        {
            var method = new StackFrame(1).GetMethod();
            return method != null && method.ReflectedType != null ? method.ReflectedType.Name : string.Empty;
        }
    }
}
