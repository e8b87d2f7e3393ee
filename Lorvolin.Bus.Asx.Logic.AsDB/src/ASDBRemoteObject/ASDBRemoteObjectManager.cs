/*
 * Gives the process one shared access point to the ASDB remote client, which is looked up by name
 * from RemoteObjectManager on every read of ASDB.
 */
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    /// <summary>
    /// ASDB リモートオブジェクトのクライアントを管理する
    /// </summary>
    public class ASDBRemoteObjectManager
    {
        /// <summary>remoteobjects.xml に登録されたリモートオブジェクト名</summary>
        public const string REMOTE_OBJECT_NAME = "ASDBRemoteObject";

        private static readonly ASDBRemoteObjectManager _instance = new ASDBRemoteObjectManager();

        private ASDBRemoteObjectManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static ASDBRemoteObjectManager Instance
        {
            get { return _instance; }
        }

        /// <summary>ASDB サービスのリモートオブジェクト（クライアント）</summary>
        public ASDBRemoteObject ASDB
        {
            get
            {
                // Nothing is cached: each read casts whatever the framework returns for
                // REMOTE_OBJECT_NAME, so a registered object of another type throws
                // InvalidCastException here.
                return (ASDBRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(REMOTE_OBJECT_NAME);
            }
        }
    }
}
