namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// サービスマネージャーのリモートオブジェクト（DBMaintenance: サービスの停止・開始を行う DatabaseMaintenance）。
    /// This suite installs no service manager service (ASMServiceManager) to host it, and the
    /// service host (asm300sv) uses this library, so DBMaintenance runs in the calling process.
    /// </summary>
    public class SMRemoteObjectManager
    {
        private static readonly SMRemoteObjectManager _instance = new SMRemoteObjectManager();
        private readonly DatabaseMaintenance _dbMaintenance = new DatabaseMaintenance();

        private SMRemoteObjectManager()
        {
        }

        public static SMRemoteObjectManager Instance
        {
            get { return _instance; }
        }

        /// <summary>サービスの停止・開始を行うデータベース保守</summary>
        public DatabaseMaintenance DBMaintenance
        {
            get { return _dbMaintenance; }
        }
    }
}
