using System.Security.Cryptography;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// backupTab種別
    /// </summary>
    public enum BackupTabType
    {
        /// <summary>
        /// Live1
        /// </summary>
        LiveMonitor1 = 0,
        /// <summary>
        /// Live2
        /// </summary>
        LiveMonitor2 = 1,
        /// <summary>
        /// Live3
        /// </summary>
        LiveMonitor3 = 2,
        /// <summary>
        /// Live4
        /// </summary>
        LiveMonitor4 = 3,
        /// <summary>
        /// MAP
        /// </summary>
        MapMonitor = 4,
        /// <summary>
        /// 顔検索
        /// </summary>
        SearchScreen = 5,
        /// <summary>
        /// 総数
        /// </summary>
        BackupTabTypeMax,
    }
}
