using System.Runtime.Remoting;

namespace Lorvolin.Bus.Asx.FW.Services
{
    /// <summary>
    /// サービス実行用インターフェース
    /// </summary>
    public interface IServiceExecutor
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="executeArgs"></param>
        void Initialize(string[] executeArgs);
        /// <summary>
        /// サービスの処理
        /// </summary>
        void Execute();

        /// <summary>
        /// サービスの終了処理
        /// </summary>
        void Stop();

        /// <summary>
        /// サービスの終了処理を呼んでいいかどうか
        /// </summary>
        bool IsEnd();

        /// <summary>
        /// サービス名
        /// </summary>
        string Name
        {
            // Read-only, so the name is fixed by the implementation and callers cannot change it.
            get;

        }

    }
}
