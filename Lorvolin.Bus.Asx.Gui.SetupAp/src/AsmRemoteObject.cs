using System;

namespace Lorvolin.Bus.Asx.Gui.AsmRemoteObject
{
    /// <summary>
    /// 外部プロセスからの問い合わせ（起動確認・停止要求）を受けるリモートオブジェクトです。
    /// </summary>
    /// <remarks>
    /// SetupMainForm publishes one instance on the IPC port "asmRemote" under the URI
    /// "asmMessage" (HSMode or RemoteReset on) and handles Check and Stop; a caller in another
    /// process calls CheckRequest or StopRequest, which raise those events in the setup process.
    /// </remarks>
    public class AsmRemoteObject : MarshalByRefObject
    {
        /// <summary>起動確認の処理</summary>
        public delegate int CheckHandler();

        /// <summary>停止要求の処理</summary>
        public delegate int StopHandler();

        /// <summary>起動確認を受けたときに発生します。</summary>
        public event CheckHandler Check;

        /// <summary>停止要求を受けたときに発生します。</summary>
        public event StopHandler Stop;

        /// <summary>
        /// 起動確認を行います。処理が登録されていなければ 0 を返します。
        /// </summary>
        public int CheckRequest()
        {
            CheckHandler handler = Check;
            return (handler != null) ? handler() : 0;
        }

        /// <summary>
        /// 停止を要求します。処理が登録されていなければ 0 を返します。
        /// </summary>
        public int StopRequest()
        {
            StopHandler handler = Stop;
            return (handler != null) ? handler() : 0;
        }

        /// <summary>
        /// The published instance lives as long as the process (no lease expiry).
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
