/*
 * Hosts one ASDB service; ServiceBase.Run blocks until the service control manager stops it.
 */
namespace Lorvolin.Bus.Asx.Logic.ASDBService {
    using System.ServiceProcess;

    internal static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        private static void Main() => ServiceBase.Run(new ServiceBase[] { new ASDB() });
    }
}
